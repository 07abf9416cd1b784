/*
 * Toggles the left hand's camera mode from the OnCamera button and drains active battery while the
 * light is on.
 */
using UnityEngine;
using UnityEngine.UI;
public class PlayerController : MonoBehaviour {
	public ETCButton OnCamera;
	public ETCButton OnReload;
	public GameObject HandLeft;
	public Light point_Light;
	public GameObject Filter;
	public GameObject CameraObj;
	public SkinnedMeshRenderer Hand;
	public bool BatteryUsing;
	public float bateryLoading;
	// Use this for initialization
	void Awake(){
		AdmobMIRETRA_Interstitial.Instance.showInterstitial();
	}
	void Start () {
		OnCamera.onDown.AddListener (() => {
						bool cameraOn;
						var animator =HandLeft.GetComponent<Animator> ();
						// The flag is read before being flipped, so cameraOn holds the state from
						// before this press.
						cameraOn = animator.GetBool ("cameraOn");
						animator.SetBool ("cameraOn", !cameraOn);
			if(!cameraOn){
				// Turning on waits 0.8 seconds before lighting up and hiding the hand; turning off
				// runs at once.
				Invoke("InvokeStatuTrue",0.8f);
			}
			else{
				Invoke("InvokeStatuFalse",0);
			}
						
		});
	
	}
	void InvokeStatuTrue(){
		point_Light.gameObject.SetActive (true);
		Hand.enabled = false;
		CameraObj.SetActive (false);
		Filter.SetActive(true);
		BatteryUsing = true;
	}
	// Update is called once per frame
	void Update () {
		
	
		if (Input.GetKeyDown(KeyCode.Escape)){
			
			
			Application.LoadLevel("HorrorMenu");
		}
		if (BatteryUsing) {
						// Every 20 seconds of use removes one active charge, which UserInterface
						// may refill from the spare total.
						if (bateryLoading < 20) {
								bateryLoading += Time.deltaTime;
								
						} else {
				bateryLoading=0;
				UserInterface.ActiveBattery-=1;
						}
				}
	}
	void InvokeStatuFalse(){
		point_Light.gameObject.SetActive (false);
		Hand.enabled = true;
		CameraObj.SetActive (true);
		Filter.SetActive(false);
		BatteryUsing = false;
	}
}
