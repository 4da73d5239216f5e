using UnityEngine;

public class LoadingScreen : MonoBehaviour {
	public float time;
	// Use this for initialization
	void Start () {
		Debug.Log(TeamSelected.menuScreen);
		// The overlay shows only until the first timeout. menuScreen then stays true and skips it
		// on later visits.
		if(TeamSelected.menuScreen == false) {
			gameObject.guiTexture.enabled = true;
		}
	}
	// Update is called once per frame
	void Update () {
		// time is set per instance, and the overlay hides once it counts below zero.
		time -=Time.deltaTime;
		if(time < 0) {
			gameObject.guiTexture.enabled = false;
			TeamSelected.menuScreen = true;
		}
	}
}
