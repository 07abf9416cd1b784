// Stand-in for the interstitial ad service, which is not rebuilt: showing an ad prints one line.
public class AdmobMIRETRA_Interstitial {
	public static AdmobMIRETRA_Interstitial Instance = new ();

	public void showInterstitial () => System.Console.WriteLine ("interstitial ad shown");
}
