using UnityEngine;
using System.Collections;

public class LevelManager : MonoBehaviour {

	public int LevelToLoad;
	
	/// <summary>
	/// Holds the current round name across scene loads. Football and RoundResult branch on it.
	/// </summary>
	public static string round;
	AudioSource source;
	
	AudioClip clickSound;
	// Use this for initialization
	void Start () {
		source = gameObject.AddComponent<AudioSource>();
		clickSound = Resources.Load("kick") as AudioClip;
	}
	
	// Update is called once per frame
	void Update () {
		
		// The object named nativeBackButton responds to the device back key. All other objects
		// respond to a touch released over them.
		if(name == "nativeBackButton") {
			if(Input.GetKeyDown(KeyCode.Escape)) {
				source.PlayOneShot(clickSound);
				// The coroutine loads the level a second later, once the click has played.
				StartCoroutine(lateLevelLoader());
			
			}
		}
		else if(Input.touchCount==1)
		{
			Touch touch = Input.GetTouch(0);
			if(touch.phase==TouchPhase.Ended)
			{
				//check that the finger was lifted while still over the button
				if(guiTexture.HitTest(Input.GetTouch(0).position))
				{
					source.PlayOneShot(clickSound);
					StartCoroutine(lateLevelLoader());
				}
			}
		}
	}
	IEnumerator lateLevelLoader() {
		yield return new WaitForSeconds(1f);
		Application.LoadLevel(LevelToLoad);
	}
}
