/*
 * Sets up the current match for LevelManager.round. The player's team keeps its x and y with z set
 * to 10, earlier opponents are dropped from the list, the current opponent moves to aiPos, and
 * roundTex supplies the round's banner. Each RemoveAt shortens myList, so every later index counts
 * positions after the earlier removals.
 */
using UnityEngine;
using System.Collections.Generic;
public class TeamsPlaying : MonoBehaviour {
	public Texture[] roundTex; //round1,round2,quarter,semi,final
	public GUITexture roundNo;
	public GameObject aiPos; //position of the AI player.
	public List<Transform> myList = new List<Transform>(); //for round1
	void Start ()
	{
		//for round1
		if(LevelManager.round == "round1")
		{
			myList[TeamSelected.selectedTeam-1].position = new Vector3(
				myList[TeamSelected.selectedTeam-1].transform.position.x, 
				myList[TeamSelected.selectedTeam-1].transform.position.y, 
				10.0f);
			myList.RemoveAt(TeamSelected.selectedTeam-1);
			// AI is read after the player's entry is gone: with selectedTeam 2 and AI 2, index 1
			// is removed first, and the opponent is the entry that was at index 2.
			myList[TeamSelected.AI-1].position = new Vector3(
				aiPos.transform.position.x, 
				aiPos.transform.position.y, 
				10.0f); //the aiPos is in off screen position.
			myList.RemoveAt(TeamSelected.AI-1);
			roundNo.texture = roundTex[0];
		}
		//for round2
		if(LevelManager.round == "round2")
		{
			myList[TeamSelected.selectedTeam-1].position = new Vector3(
				myList[TeamSelected.selectedTeam-1].transform.position.x, 
				myList[TeamSelected.selectedTeam-1].transform.position.y, 
				10.0f);
			myList.RemoveAt(TeamSelected.selectedTeam-1);
			myList.RemoveAt(TeamSelected.AI-1);
			myList[TeamSelected.AI2-1].position = new Vector3(
				aiPos.transform.position.x, 
				aiPos.transform.position.y, 
				10.0f);
			myList.RemoveAt(TeamSelected.AI2-1);
			roundNo.texture = roundTex[1];
		}
		//for quarter-final
		if(LevelManager.round =="quater")
		{
			myList[TeamSelected.selectedTeam-1].position = new Vector3(
				myList[TeamSelected.selectedTeam-1].transform.position.x, 
				myList[TeamSelected.selectedTeam-1].transform.position.y, 
				10.0f);
			myList.RemoveAt(TeamSelected.selectedTeam-1);
			myList.RemoveAt(TeamSelected.AI-1);
			myList.RemoveAt(TeamSelected.AI2-1);
			// AI3, AI4 and AI5 are positions that Rounds saved against lists after the same three
			// removals, so they are already zero-based and nothing is subtracted.
			myList[TeamSelected.AI3].position = new Vector3(
				aiPos.transform.position.x, 
				aiPos.transform.position.y, 
				10.0f);
			myList.RemoveAt(TeamSelected.AI3);
			roundNo.texture = roundTex[2];
		}
		if(LevelManager.round =="semi")
		{
			myList[TeamSelected.selectedTeam-1].position = new Vector3(
				myList[TeamSelected.selectedTeam-1].transform.position.x, 
				myList[TeamSelected.selectedTeam-1].transform.position.y, 
				10.0f);
			myList.RemoveAt(TeamSelected.selectedTeam-1);
			myList.RemoveAt(TeamSelected.AI-1);
			myList.RemoveAt(TeamSelected.AI2-1);
			myList[TeamSelected.AI4].position = new Vector3(
				aiPos.transform.position.x, 
				aiPos.transform.position.y, 
				10.0f);
			myList.RemoveAt(TeamSelected.AI4);
			roundNo.texture = roundTex[3];
		}
		if(LevelManager.round =="final")
		{
			myList[TeamSelected.selectedTeam-1].position = new Vector3(
				myList[TeamSelected.selectedTeam-1].transform.position.x, 
				myList[TeamSelected.selectedTeam-1].transform.position.y, 
				10.0f);
			myList.RemoveAt(TeamSelected.selectedTeam-1);
			myList.RemoveAt(TeamSelected.AI-1);
			myList.RemoveAt(TeamSelected.AI2-1);
			myList[TeamSelected.AI5].position = new Vector3(
				aiPos.transform.position.x, 
				aiPos.transform.position.y, 
				10.0f);
			myList.RemoveAt(TeamSelected.AI5);
			roundNo.texture = roundTex[4];
		}
	}
}
