/*
 * Builds the score screen after a round from the static results Football wrote before loading a
 * scene. It shows the default interstitial and places the player's team and the round's opponent
 * the same way RoundOne does for LevelManager.round. It then prints both scores, the points earned
 * and the running total. A win shows the next-round text; anything else shows the exit text and
 * points nextLevel's LevelManager at scene 0.
 */
using UnityEngine;
using System.Collections.Generic;

public class RoundResult : MonoBehaviour {
	public GameObject[] textMessage;
	/// <summary>
	/// Static, so these values outlive scene loads; totalResult also carries over from round to
	/// round.
	/// </summary>
	public static int playerResult;
	public static int totalResult;
	public static int pointEarned;
	public static int AIResult;
	
	public GUIText playerScore,AIScore;
	public GameObject aiPos;
	public List<Transform>myList = new List<Transform>();
	
	void Start () {
		
		
		HZInterstitialAd.show("default");
		// Kept for round one and for any round name not matched below.
		string nextRound = "Go to the 2nd Round.";
		
		if(LevelManager.round == "round1") {
			myList[TeamSelected.selectedTeam-1].position = new Vector3(myList[TeamSelected.selectedTeam-1].transform.position.x,myList[TeamSelected.selectedTeam-1].transform.position.y,10);
			myList.RemoveAt(TeamSelected.selectedTeam-1);
			
			myList[TeamSelected.AI-1].position = new Vector3(aiPos.transform.position.x,aiPos.transform.position.y,10);
			myList.RemoveAt(TeamSelected.AI-1);
			
		}
		if(LevelManager.round == "round2") {
			nextRound = "Go to the Quarter-final.";
			myList[TeamSelected.selectedTeam-1].position = new Vector3(myList[TeamSelected.selectedTeam-1].transform.position.x,myList[TeamSelected.selectedTeam-1].transform.position.y,10);
			myList.RemoveAt(TeamSelected.selectedTeam-1);
			
			myList.RemoveAt(TeamSelected.AI-1);
			myList[TeamSelected.AI2-1].position = new Vector3(aiPos.transform.position.x,aiPos.transform.position.y,10);
			myList.RemoveAt(TeamSelected.AI2-1);
		}
		if(LevelManager.round == "quater") {
			nextRound = "Go to the Semi-final.";
			myList[TeamSelected.selectedTeam-1].position = new Vector3(myList[TeamSelected.selectedTeam-1].transform.position.x,myList[TeamSelected.selectedTeam-1].transform.position.y,10);
			myList.RemoveAt(TeamSelected.selectedTeam-1);
			
			myList.RemoveAt(TeamSelected.AI-1);
			myList.RemoveAt(TeamSelected.AI2-1);
			myList[TeamSelected.AI3].position = new Vector3(aiPos.transform.position.x,aiPos.transform.position.y,10);
			myList.RemoveAt(TeamSelected.AI3);
		}
		
		if(LevelManager.round == "semi") {
			nextRound = "Go to the Final.";
			myList[TeamSelected.selectedTeam-1].position = new Vector3(myList[TeamSelected.selectedTeam-1].transform.position.x,myList[TeamSelected.selectedTeam-1].transform.position.y,10);
			myList.RemoveAt(TeamSelected.selectedTeam-1);
			
			myList.RemoveAt(TeamSelected.AI-1);
			myList.RemoveAt(TeamSelected.AI2-1);
			myList[TeamSelected.AI4].position = new Vector3(aiPos.transform.position.x,aiPos.transform.position.y,10);
			myList.RemoveAt(TeamSelected.AI4);
		}
		if(LevelManager.round == "final") {
			nextRound = "The cup is yours.";
			myList[TeamSelected.selectedTeam-1].position = new Vector3(myList[TeamSelected.selectedTeam-1].transform.position.x,myList[TeamSelected.selectedTeam-1].transform.position.y,10);
			myList.RemoveAt(TeamSelected.selectedTeam-1);
			
			myList.RemoveAt(TeamSelected.AI-1);
			myList.RemoveAt(TeamSelected.AI2-1);
			myList[TeamSelected.AI5].position = new Vector3(aiPos.transform.position.x,aiPos.transform.position.y,10);
			myList.RemoveAt(TeamSelected.AI5);
		}
		playerScore.text =""+playerResult;
		AIScore.text = ""+AIResult;
		// Only a strictly higher player score wins; a tie takes the else branch.
		if(playerResult > AIResult) {
			
			textMessage[0].guiText.text = "You won!!! " + nextRound;
		}
		else {
			textMessage[0].guiText.text = "Sorry... But this cup is over for you.";
			// Needs a live object named nextLevel with a LevelManager; LevelToLoad 0 sends its
			// button to the first scene in the build.
			GameObject.Find("nextLevel").GetComponent<LevelManager>().LevelToLoad = 0;
		}
		
		// textMessage needs at least three entries; e.g. 3 points in the quarter-final read 9
		// points here.
		textMessage[1].guiText.text = "You won "+pointEarned+" points in this round.";
		textMessage[2].guiText.text =  "In Total: "+totalResult+" points.";
		for(int i=0; i < textMessage.Length; i++) {
			textMessage[i].guiText.pixelOffset = new Vector2((Screen.width/2) - (textMessage[i].guiText.GetScreenRect().width/2), (Screen.height/16));
		}
	}
}
