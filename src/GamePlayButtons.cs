using UnityEngine;

public class GamePlayButtons : MonoBehaviour {
	public Texture[] volTex = null;
	public bool isPause;
	bool isMusicStopped;
	// Use this for initialization
	void Start () {
		// Only the pausePlay button starts out in the running state.
		if(gameObject.name == "pausePlay") {
			isPause = true;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.touchCount==1)
		{
			Touch touch = Input.GetTouch(0);
			if(touch.phase==TouchPhase.Ended)
			{
				if(gameObject.name ==  "pausePlay") {
					// A toggle fires only when a single touch ends over this button.
					if(guiTexture.HitTest(Input.GetTouch(0).position)) {
						if(isPause == false) {
							isPause = true;
							// Running restores normal time, and the sound unless the volume button
							// muted it. Pausing freezes time and mutes all audio.
							Time.timeScale=1;
							AudioListener.volume=GameObject.Find("volume").GetComponent<GamePlayButtons>().isMusicStopped ? 0 : 100;
						}
						else if(isPause == true) {
							isPause = false;
							Time.timeScale=0;
							AudioListener.volume=0;
						}
						
					}
				}
				if(gameObject.name == "volume") {
					if(guiTexture.HitTest(Input.GetTouch(0).position)) {
						if(isMusicStopped == false) {
							isMusicStopped =true;
							// volTex[0] is shown while the sound is muted and volTex[1] while it
							// plays.
							guiTexture.texture = volTex[0];
							AudioListener.volume = 0;
						}
						else if(isMusicStopped == true) {
							isMusicStopped = false;
							guiTexture.texture = volTex[1];
							AudioListener.volume = 100;
						}
					}
				}
			}
		}
	}
}
