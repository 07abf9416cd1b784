using UnityEngine;

public class DistanceCheck : MonoBehaviour {
	GameObject Player;
	public float Distance;
	public bool DistanceOkey;

	// Use this for initialization
	void Start () {
		Player = GameObject.FindWithTag("PlayerMan");
	}

	// Update is called once per frame
	void Update () {
		DistanceOkey = Vector3.Distance(transform.position,Player.transform.position) < Distance;
	}
}
