using UnityEngine;

public class Quit : MonoBehaviour {
	int i;
	
	// Update is called once per frame
	void Update () {
		// The first back press shows an ad. The second one quits the app.
		if(Input.GetKeyUp(KeyCode.Escape)){
			if(i==1){ 
				Application.Quit();
			}
			else{ 
				i =1;
				HZInterstitialAd.show("default");
			}
		}
	}
}
