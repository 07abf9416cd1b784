/*
 * Each frame, DistanceOkey is set to whether the object tagged PlayerMan, found once in Start, is
 * closer than Distance.
 */
using UnityEngine;

public class DistanceCheck : MonoBehaviour {
	GameObject Player;
	public float Distance;
	public bool DistanceOkey;

	void Start () {
		Player = GameObject.FindWithTag("PlayerMan");
	}

	void Update () {
		DistanceOkey = Vector3.Distance(transform.position,Player.transform.position) < Distance;
	}
}
