// Stand-in for the ConsoliAds ad SDK: no ads are served; each request is logged.
using UnityEngine;

public class ConsoliAds {

	public static ConsoliAds Instance = new ConsoliAds ();

	public void initialize (bool userConsent) {
		Debug.Log ("ConsoliAds: initialize");
	}

	public void ShowBanner (int sceneIndex) {
		Debug.Log ("ConsoliAds: banner " + sceneIndex + " requested");
	}

	public void ShowInterstitial (int sceneIndex) {
		Debug.Log ("ConsoliAds: interstitial " + sceneIndex + " requested");
	}
}
