/*
 * Loads a scene by build index when one touch ends on this object's GUITexture: 7 for round1, 9
 * for round2, 11 for quater, 13 for semi, 15 for final, and nothing for any other round value.
 */
using UnityEngine;

public class StateLevelLoader : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		//for ios
		if(Input.touchCount==1)
		{
			Touch touch = Input.GetTouch(0);
			if(touch.phase == TouchPhase.Ended)
			{
				if (guiTexture.HitTest(Input.GetTouch(0).position))
				{
					if(LevelManager.round== "round1")
					{
						Application.LoadLevel(7);
					}
					if(LevelManager.round== "round2")
					{
						Application.LoadLevel(9);
					}
					if(LevelManager.round== "quater")
					{
						Application.LoadLevel(11);
					}
					if(LevelManager.round== "semi")
					{
						Debug.Log("final steps...");
						Application.LoadLevel(13);
					}
					if(LevelManager.round== "final")
					{
						Debug.Log("the end...");
						Application.LoadLevel(15);
					}
				}
			}
		}
	}
}
