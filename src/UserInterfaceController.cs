/*
 * Keeps the battery display in step with UserInterface by redrawing on each change event, and lets
 * the reload button swap in a spare.
 */
using UnityEngine;
using UnityEngine.UI;
public class UserInterfaceController : MonoBehaviour {
	public GameObject BatteryUI;
	public Light LightBatery;
	public ETCButton BTReload;
	// Use this for initialization
	void Start () {
		UserInterface.OnBatteryChanged += new UserInterface.TotalBateryRefreshed (DrawBattery);
		DrawBattery ();
		BTReload.onDown.AddListener (ReloadTy);
	}

	void OnDestroy () {
		// Unsubscribing keeps the static event from holding this destroyed controller.
		UserInterface.OnBatteryChanged -= new UserInterface.TotalBateryRefreshed (DrawBattery);
	}

	public void DrawBattery () {
						if (UserInterface.ActiveBattery == 0) {
								LightBatery.intensity = 0.1f;
						} else {
								LightBatery.intensity = 1.2f;
						}
		for (int i = BatteryUI.transform.childCount - 1; i >=0 ; i--) {
			// Child i shows when ActiveBattery is at least i; with 3 charges, children 0 through 3
			// show.
			BatteryUI.transform.GetChild(i).GetComponent<Image>().enabled = UserInterface.ActiveBattery >= i;
		}
	}

	public void ReloadTy () {
		Debug.Log ("?");
			if(UserInterface.TotalBatery >0)
		{
			UserInterface.TotalBatery -=1;
			UserInterface.ActiveBattery=4;
			DrawBattery ();
		}
	}
}
