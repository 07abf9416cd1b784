/*
 * Death screen buttons: return to the menu scene or reload the current scene.
 */
using UnityEngine;

public class YourDeadScene : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}

	public void Exit () {
		Application.LoadLevel ("HorrorMenu");
	}
	public void Retry () {
		Application.LoadLevel (Application.loadedLevelName);
	}
}
