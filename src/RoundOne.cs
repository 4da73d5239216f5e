/*
 * Sets up a round from whichever flag is ticked. The player's team transform moves to z 10 at its
 * own x and y, the current opponent moves to aiPos at z 10, and both leave myList; earlier
 * opponents are only removed. The round name is stored in LevelManager.round, which Football and
 * RoundResult read. If several flags are ticked, each block runs and the last one's name stays.
 */
using UnityEngine;
using System.Collections.Generic;

public class RoundOne : MonoBehaviour {
	public bool roundOne,roundTwo,quater,semi,final;
	public GameObject textMessage;
	public GameObject aiPos;
	public List<Transform>myList = new List<Transform>();
	
	void Start () {
		
		textMessage.guiText.pixelOffset = new Vector2((Screen.width/2) - (textMessage.guiText.GetScreenRect().width/2), (Screen.height/16));
		if(roundOne) {
			Debug.Log("round1");
			myList[TeamSelected.selectedTeam-1].position = new Vector3(myList[TeamSelected.selectedTeam-1].transform.position.x,myList[TeamSelected.selectedTeam-1].transform.position.y,10);
			// Removal shifts later entries down, so AI indexes the list without the player's team:
			// with 8 teams and selectedTeam 3, AI = 5 picks myList[4], originally team 6.
			myList.RemoveAt(TeamSelected.selectedTeam-1);
			
			
			// The integer Random.Range excludes its upper bound, so this picks 1 to Count in the
			// list without the player's team.
			TeamSelected.AI = Random.Range(1,myList.Count+1);
			myList[TeamSelected.AI-1].position = new Vector3(aiPos.transform.position.x,aiPos.transform.position.y,10);
			myList.RemoveAt(TeamSelected.AI-1);
			
			
			LevelManager.round = "round1";
		}
		
		// Only round one picks an opponent here; the later blocks read TeamSelected.AI2 to AI5 as
		// they find them.
		if(roundTwo) {
			Debug.Log("round2");
			myList[TeamSelected.selectedTeam-1].position = new Vector3(myList[TeamSelected.selectedTeam-1].transform.position.x,myList[TeamSelected.selectedTeam-1].transform.position.y,10);
			myList.RemoveAt(TeamSelected.selectedTeam-1);
			
			// The order matters: AI2 indexes the list left after both the player's team and the
			// first opponent are gone.
			myList.RemoveAt(TeamSelected.AI-1);
			myList[TeamSelected.AI2-1].position = new Vector3(aiPos.transform.position.x,aiPos.transform.position.y,10);
			myList.RemoveAt(TeamSelected.AI2-1);
			
			LevelManager.round = "round2";
		}
		if(quater) {
			Debug.Log("quater");
			myList[TeamSelected.selectedTeam-1].position = new Vector3(myList[TeamSelected.selectedTeam-1].transform.position.x,myList[TeamSelected.selectedTeam-1].transform.position.y,10);
			myList.RemoveAt(TeamSelected.selectedTeam-1);
			
			myList.RemoveAt(TeamSelected.AI-1);
			myList.RemoveAt(TeamSelected.AI2-1);
			// AI3, AI4 and AI5 in these later blocks index the list as they are, without
			// subtracting 1.
			myList[TeamSelected.AI3].position = new Vector3(aiPos.transform.position.x,aiPos.transform.position.y,10);
			myList.RemoveAt(TeamSelected.AI3);
			LevelManager.round = "quater";
		}
		
		if(semi) {
			myList[TeamSelected.selectedTeam-1].position = new Vector3(myList[TeamSelected.selectedTeam-1].transform.position.x,myList[TeamSelected.selectedTeam-1].transform.position.y,10);
			myList.RemoveAt(TeamSelected.selectedTeam-1);
			
			myList.RemoveAt(TeamSelected.AI-1);
			myList.RemoveAt(TeamSelected.AI2-1);
			myList[TeamSelected.AI4].position = new Vector3(aiPos.transform.position.x,aiPos.transform.position.y,10);
			myList.RemoveAt(TeamSelected.AI4);
			LevelManager.round = "semi";
		}
		if(final) {
			myList[TeamSelected.selectedTeam-1].position = new Vector3(myList[TeamSelected.selectedTeam-1].transform.position.x,myList[TeamSelected.selectedTeam-1].transform.position.y,10);
			myList.RemoveAt(TeamSelected.selectedTeam-1);
			
			myList.RemoveAt(TeamSelected.AI-1);
			myList.RemoveAt(TeamSelected.AI2-1);
			myList[TeamSelected.AI5].position = new Vector3(aiPos.transform.position.x,aiPos.transform.position.y,10);
			myList.RemoveAt(TeamSelected.AI5);
			LevelManager.round = "final";
		}
	}
}
