/*
 * Moves this object through Path's children in order, damping toward each and facing it while
 * DistanceCheck allows; after the last child it destroys every child and itself.
 */
using UnityEngine;
using System.Collections.Generic;

public class PathExplorer : MonoBehaviour {
	public GameObject Path;
	private List<Transform> Paths = new List<Transform>();
	public Transform CurrentTarget;
	public float smoothTime= 0.1F;
	int TargetIndex; 
	private Vector3 velocity = Vector3.zero;
	public DistanceCheck DistanceCheck;
	// Use this for initialization
	void Start () {
	foreach (Transform p in Path.transform) {
				Paths.Add (p);
				p.GetComponent<MeshRenderer> ().enabled = false;
		}
		// Starts at index 0, so Path needs at least one child or this indexing throws.
		CurrentTarget = Paths[TargetIndex];



	
	}
	
	// Update is called once per frame
	void Update () {
		if (DistanceCheck.DistanceOkey) {
						// Within one unit the target counts as reached and the next child becomes
						// the target.
						if (Vector3.Distance (transform.position,  CurrentTarget.position) > 1) {
								
								Vector3 targetPosition = CurrentTarget.position;
								transform.position = Vector3.SmoothDamp (transform.position, targetPosition, ref velocity, smoothTime);
						
								transform.LookAt (targetPosition);
						} else {
								TargetIndex ++;
								if (Paths.Count > TargetIndex) {
										CurrentTarget = Paths [TargetIndex];

								} else {
										foreach (Transform path in Paths) {
												Destroy (path.gameObject);
										}
										Destroy (gameObject);
								}
						}
				}

	}
}
