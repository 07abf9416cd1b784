/*
 * Menu buttons: shows an interstitial ad on start, loads the Game scene behind a loading panel, or
 * quits.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuCanvas : MonoBehaviour {
	public GameObject LoadingPanel;
	// Use this for initialization
	void Start () {
		AdmobMIRETRA_Interstitial.Instance.showInterstitial ();
	}
	
	public void PlayMenu () {
		LoadingPanel.SetActive (true);
		Application.LoadLevelAsync ("Game");
	}
	public void PlayExit () {
		Application.Quit ();
	}


}
