using UnityEngine;

public class TeamSelection : MonoBehaviour {

	/// <summary>
	/// One-based, matching how TeamSelected.selectedTeam is read everywhere.
	/// </summary>
	public int teamToSelect; //to determine which team the player choose.
	// Update is called once per frame

	void Update () {
		//for ios
			if(Input.touchCount==1)
			{
				Touch touch = Input.GetTouch(0);
				if(touch.phase == TouchPhase.Ended)
				{
					if(guiTexture.HitTest(Input.GetTouch(0).position))
					{
						TeamSelected.selectedTeam = teamToSelect;
					}
				}
			}
		// Back key on a device returns to scene 0.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel(0);
		}
	}
}
