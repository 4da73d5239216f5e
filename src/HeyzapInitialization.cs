/*
 * Starts the Heyzap ad SDK when this object wakes and shows the default interstitial at once.
 */
using UnityEngine;

public class HeyzapInitialization : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		Debug.Log("heyzap initialized");
		HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		HZInterstitialAd.show("default");
	}
	
}
