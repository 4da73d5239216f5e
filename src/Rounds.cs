/*
 * Lays out a knockout bracket when a scene starts by moving team transforms onto slot objects for
 * every stage up to the round named in LevelManager.round. The first round shuffles the team order
 * and saves, in static int lists, the list position of each team placed in each slot. Each later
 * round reads those lists back to redraw the earlier stages, then picks one team from each pair of
 * slots to advance and saves that stage. The player's team always advances, and a marker object
 * follows it to its newest slot.
 */
using UnityEngine;
using System.Collections.Generic;
public class Rounds : MonoBehaviour {
	/// <summary>
	/// Entries are removed as the player and the AI teams are placed, so each RemoveAt shifts later
	/// positions, and every saved index counts positions in the list after those three removals.
	/// </summary>
	public List<Transform> round1Teams = new List<Transform>();
	public GameObject selectedBtn;
	/// <summary>
	/// Gets the same three RemoveAt calls as round1Teams, so a position saved in roundOneTeams
	/// indexes into this list the same way.
	/// </summary>
	public List<Transform> Round2Teams = new List<Transform>(); //for all the teams that will continue in to round 2.
	/// <summary>
	/// Slot 0 holds the player's team, slot 1 the second opponent, and slots 2 to 15 the shuffled
	/// teams, so the loops need at least 16 entries here.
	/// </summary>
	public GameObject[] round2Pos;
	public List<Transform> quaterTeams = new List<Transform>();
	public GameObject[] quaterPos;
	public List<Transform> semiTeams = new List<Transform>();
	public GameObject[] semiPos;
	public List<Transform> finalTeams = new List<Transform>();
	public GameObject[] finalPos;
	public List<Transform> winnerTeams = new List<Transform>();
	public GameObject winnerPos;
	/// <summary>
	/// Holds 0 to 20, and PickNumber draws from it without replacement, so it is empty once Start
	/// has filled shuffeledNumbers.
	/// </summary>
	public List<int> randomNumbers = new List<int>();
	/// <summary>
	/// Holds a random order of 0 to 20 with each value once; only the round1 branch reads it, at
	/// entries 2 to 15.
	/// </summary>
	public List<int> shuffeledNumbers = new List<int>();
	private int shuffledTeam;
	//to continue to the next rounds, static int list is used so the team positions are saved.
	public static List<int> roundOneTeams = new List<int>();
	/// <summary>
	/// After round2 this holds the player's position, then AI3, then one team from each following
	/// pair of first-round slots (4,5) up to (14,15), all read from roundOneTeams.
	/// </summary>
	public static List<int> roundTwoTeams = new List<int>();
	/// <summary>
	/// Holds the player's position, then AI4 from quarter slots 2 or 3, then one team from slots 4
	/// or 5 and one from slots 6 or 7.
	/// </summary>
	public static List<int> quaterFinalTeams = new List<int>();
	public static List<int> semiFinalTeams = new List<int>();
	public static List<int> finalFinalTeams = new List<int>();
	/// <summary>
	/// Only one branch matches the round string, and each branch redraws every earlier stage before
	/// it adds its own, because the scene's lists start again from their inspector contents on each
	/// load.
	/// </summary>
	void Start ()
	{
		Debug.Log(LevelManager.round); //log the current round
		for (int i=0; i<21; i++) //to add nmbers to list
		{
			randomNumbers.Add(i);
		}
		// PickNumber removes each value it returns, so 21 draws empty the pool and give every
		// number from 0 to 20 exactly once in random order.
		for(int o = 0; o < 21; o++) //for generating random order
		{
			shuffeledNumbers.Add(PickNumber());
		}
		//for round1
		if (LevelManager.round == "round1") {
			Debug.Log(LevelManager.round);
			//the selected team
			round1Teams[TeamSelected.selectedTeam-1].position = new Vector3(
				round2Pos[0].transform.position.x, 
				round2Pos[0].transform.position.y, 10);
			// The player's zero-based position becomes entry 0, and the marker on the next line
			// sits 0.01 to the right of the slot and keeps the slot's own z.
			roundOneTeams.Add(TeamSelected.selectedTeam-1);
			selectedBtn.transform.position = new Vector3 (round2Pos[0].transform.position.x + 0.01f, round2Pos[0].transform.position.y, round2Pos[0].transform.position.z);
			round1Teams.RemoveAt(TeamSelected.selectedTeam-1);
			// This index counts positions in the list that is already one shorter: with
			// selectedTeam 3 and AI 3, index 2 goes first, and then index 2 again, which now holds
			// the entry that was at index 3.
			round1Teams.RemoveAt(TeamSelected.AI-1);
			//AI choosen automatically becoz they become automatic 'selected team'.
			TeamSelected.AI2 = Random.Range(1, round1Teams.Count + 1);
			// The integer Random.Range excludes its upper bound, so AI2 runs from 1 to
			// round1Teams.Count and is used minus one as a position.
			roundOneTeams.Add(TeamSelected.AI2);
			round1Teams[TeamSelected.AI2-1].position = new Vector3 (round2Pos[1].transform.position.x, round2Pos[1].transform.position.y, 10);
			round1Teams.RemoveAt (TeamSelected.AI2-1);
			//the rest of the teams
			for(int i = 2; i<16; i++)
			{
				// Entries 2 to 15 of the permutation are used as positions in the list left after
				// three removals; the loop removes nothing, so the saved numbers place the same
				// teams again when later rounds replay them.
				shuffledTeam = shuffeledNumbers[i];
				round1Teams[shuffledTeam].position = new Vector3(
					round2Pos[i].transform.position.x, 
					round2Pos[i].transform.position.y, 10);
				roundOneTeams.Add(shuffledTeam);
			}
		}
		//for round2
		if (LevelManager.round == "round2") {
			//the selected team
			round1Teams[TeamSelected.selectedTeam-1].position = new Vector3(
					round2Pos[0].transform.position.x, 
					round2Pos[0].transform.position.y, 10);
			// The first-round removals repeat in the same order, so the positions saved in
			// roundOneTeams point to the entries they pointed to when they were recorded.
			round1Teams.RemoveAt(TeamSelected.selectedTeam-1);
			round1Teams.RemoveAt(TeamSelected.AI-1);
			round1Teams[TeamSelected.AI2-1].position = new Vector3 (round2Pos[1].transform.position.x, round2Pos[1].transform.position.y, 10);
			round1Teams.RemoveAt (TeamSelected.AI2-1);
			//the rest of the teams(according to match results)
			for(int i = 2; i<16; i++)
			{
				// Slots 2 to 15 come from the saved positions and not from this scene's new
				// shuffle, which keeps the bracket the same from scene to scene.
				round1Teams[roundOneTeams[i]].position = new Vector3(
					round2Pos[i].transform.position.x, 
					round2Pos[i].transform.position.y, 10);
			}
			//for next round(7 team goes to next round but 8th slot is empty)
			Round2Teams[TeamSelected.selectedTeam-1].position = new Vector3(
				quaterPos[0].transform.position.x, 
				quaterPos[0].transform.position.y, 10);
			roundTwoTeams.Add(TeamSelected.selectedTeam-1);
			selectedBtn.transform.position = new Vector3 (quaterPos[0].transform.position.x + 0.01f, quaterPos[0].transform.position.y, quaterPos[0].transform.position.z);
			Round2Teams.RemoveAt(TeamSelected.selectedTeam-1);
			Round2Teams.RemoveAt(TeamSelected.AI-1);
			// All three removals happen before any pick reads the list, matching the state of
			// round1Teams when the first-round positions were saved.
			Round2Teams.RemoveAt(TeamSelected.AI2-1);
			//to determine which team AI gonna select for round3, becoz in reality we all cant see how the matches went.
			TeamSelected.AI3 = roundOneTeams[Random.Range(2,4)]; 
			// Random.Range(2,4) returns 2 or 3, so AI3 wins the pair in first-round slots 2 and 3;
			// a 3 makes AI3 equal roundOneTeams[3], the team drawn in round2Pos[3].
			roundTwoTeams.Add(TeamSelected.AI3);
			Round2Teams[roundTwoTeams[1]].position = new Vector3(
				quaterPos[1].transform.position.x, 
				quaterPos[1].transform.position.y, 10);
			// Each further pick takes one of the next pair of slots, so (4,5) through (14,15) fill
			// quarter slots 2 to 7 in bracket order.
			roundTwoTeams.Add(roundOneTeams[Random.Range(4,6)]);
			Round2Teams[roundTwoTeams[2]].position = new Vector3(
				quaterPos[2].transform.position.x, 
				quaterPos[2].transform.position.y, 10);
			roundTwoTeams.Add(roundOneTeams[Random.Range(6,8)]);
			Round2Teams[roundTwoTeams[3]].position = new Vector3(
				quaterPos[3].transform.position.x, 
				quaterPos[3].transform.position.y, 10);
			roundTwoTeams.Add(roundOneTeams[Random.Range(8,10)]);
			Round2Teams[roundTwoTeams[4]].position = new Vector3(
				quaterPos[4].transform.position.x, 
				quaterPos[4].transform.position.y, 10);
			roundTwoTeams.Add(roundOneTeams[Random.Range(10,12)]);
			Round2Teams[roundTwoTeams[5]].position = new Vector3(
				quaterPos[5].transform.position.x, 
				quaterPos[5].transform.position.y, 10);
			roundTwoTeams.Add(roundOneTeams[Random.Range(12,14)]);
			Round2Teams[roundTwoTeams[6]].position = new Vector3(
				quaterPos[6].transform.position.x, 
				quaterPos[6].transform.position.y, 10);
			roundTwoTeams.Add(roundOneTeams[Random.Range(14,16)]);
			Round2Teams[roundTwoTeams[7]].position = new Vector3(
				quaterPos[7].transform.position.x, 
				quaterPos[7].transform.position.y, 10);
		}
		//for quarter-finals
		if (LevelManager.round == "quater") {
			// Redraws round one and round two from the saved lists, then builds the four
			// semi-final slots from roundTwoTeams.
			Debug.Log(LevelManager.round);
			//round1
			round1Teams[TeamSelected.selectedTeam-1].position = new Vector3(
				round2Pos[0].transform.position.x, 
				round2Pos[0].transform.position.y, 10);
			round1Teams.RemoveAt(TeamSelected.selectedTeam-1);
			round1Teams.RemoveAt(TeamSelected.AI-1);
			round1Teams[TeamSelected.AI2-1].position = new Vector3 (round2Pos[1].transform.position.x, round2Pos[1].transform.position.y, 10);
			round1Teams.RemoveAt (TeamSelected.AI2-1);
			for(int i = 2; i<16; i++)
			{
				round1Teams[roundOneTeams[i]].position = new Vector3(
					round2Pos[i].transform.position.x, 
					round2Pos[i].transform.position.y, 10);
			}
			//round2 and quarter-finals
			Round2Teams[TeamSelected.selectedTeam-1].position = new Vector3(
				quaterPos[0].transform.position.x, 
				quaterPos[0].transform.position.y, 10);
			Round2Teams.RemoveAt(TeamSelected.selectedTeam-1);
			Round2Teams.RemoveAt(TeamSelected.AI-1);
			Round2Teams.RemoveAt(TeamSelected.AI2-1);
			// Slot 1 is placed apart from the loop but reads the same saved list, so quarter slots
			// 0 to 7 match what round2 recorded.
			Round2Teams[roundTwoTeams[1]].position = new Vector3(
				quaterPos[1].transform.position.x, 
				quaterPos[1].transform.position.y, 10);
			for(int i = 2; i<8; i++)
			{
				Round2Teams[roundTwoTeams[i]].position = new Vector3(
					quaterPos[i].transform.position.x, 
					quaterPos[i].transform.position.y, 10);
			}
			//semi-finals(the selected team);
			quaterTeams[TeamSelected.selectedTeam-1].position = new Vector3(
				semiPos[0].transform.position.x, 
				semiPos[0].transform.position.y, 10);
			quaterFinalTeams.Add(TeamSelected.selectedTeam-1);
			selectedBtn.transform.position = new Vector3 (semiPos[0].transform.position.x + 0.01f, semiPos[0].transform.position.y, semiPos[0].transform.position.z);
			quaterTeams.RemoveAt (TeamSelected.selectedTeam-1);
			quaterTeams.RemoveAt(TeamSelected.AI-1);
			quaterTeams.RemoveAt(TeamSelected.AI2-1);
			//to determine which team AI gonna select for semi final, becoz in reality we all cant see how the matches went.
			TeamSelected.AI4 = roundTwoTeams[Random.Range(2,4)]; 
			//semi-finals(all team)
			quaterFinalTeams.Add(TeamSelected.AI4);
			// AI4 comes from quarter slots 2 or 3, and the next two picks come from slots 4-5 and
			// 6-7, which fills the four semi slots.
			quaterTeams[quaterFinalTeams[1]].position = new Vector3(
				semiPos[1].transform.position.x, 
				semiPos[1].transform.position.y, 10);
			quaterFinalTeams.Add(roundTwoTeams[Random.Range(4,6)]);
			quaterTeams[quaterFinalTeams[2]].position = new Vector3(
				semiPos[2].transform.position.x, 
				semiPos[2].transform.position.y, 10);
			quaterFinalTeams.Add(roundTwoTeams[Random.Range(6,8)]);
			quaterTeams[quaterFinalTeams[3]].position = new Vector3(
				semiPos[3].transform.position.x, 
				semiPos[3].transform.position.y, 10);
		}
		//for semi-finals
		if (LevelManager.round == "semi") {
			//round1
			round1Teams[TeamSelected.selectedTeam-1].position = new Vector3(
					round2Pos[0].transform.position.x, 
					round2Pos[0].transform.position.y, 10);
			round1Teams.RemoveAt(TeamSelected.selectedTeam-1);
			round1Teams.RemoveAt(TeamSelected.AI-1);
			round1Teams[TeamSelected.AI2-1].position = new Vector3 (round2Pos[1].transform.position.x, round2Pos[1].transform.position.y, 10);
			round1Teams.RemoveAt (TeamSelected.AI2-1);
			for(int i = 2; i<16; i++)
			{
				round1Teams[roundOneTeams[i]].position = new Vector3(
					round2Pos[i].transform.position.x, 
					round2Pos[i].transform.position.y, 10);
			}
			//round2 and quarter-finals
			Round2Teams[TeamSelected.selectedTeam-1].position = new Vector3(
				quaterPos[0].transform.position.x, 
				quaterPos[0].transform.position.y, 10);
			Round2Teams.RemoveAt(TeamSelected.selectedTeam-1);
			Round2Teams.RemoveAt(TeamSelected.AI-1);
			Round2Teams.RemoveAt(TeamSelected.AI2-1);
			Round2Teams[roundTwoTeams[1]].position = new Vector3(
				quaterPos[1].transform.position.x, 
				quaterPos[1].transform.position.y, 10);
			for(int i = 2; i<8; i++)
			{
				Round2Teams[roundTwoTeams[i]].position = new Vector3(
					quaterPos[i].transform.position.x, 
					quaterPos[i].transform.position.y, 10);
			}
			//semi-finals(the selected team);
			quaterTeams[TeamSelected.selectedTeam-1].position = new Vector3(
				semiPos[0].transform.position.x, 
				semiPos[0].transform.position.y, 10);
			quaterTeams.RemoveAt (TeamSelected.selectedTeam-1);
			quaterTeams.RemoveAt(TeamSelected.AI-1);
			quaterTeams.RemoveAt(TeamSelected.AI2-1);
			//semifinals(all team)
			for(int i = 1; i<4; i++)
			{
				// Semi slots 1 to 3 are rebuilt from quaterFinalTeams, and the player, entry 0,
				// was placed just above.
				quaterTeams[quaterFinalTeams[i]].position = new Vector3(
					semiPos[i].transform.position.x, 
					semiPos[i].transform.position.y, 10);
			}
			//final-finals(team selected)
			semiTeams[TeamSelected.selectedTeam-1].position = new Vector3 (finalPos[0].transform.position.x, finalPos[0].transform.position.y, 10);
			selectedBtn.transform.position = new Vector3 (finalPos[0].transform.position.x + 0.01f, finalPos[0].transform.position.y, finalPos[0].transform.position.z);
			semiTeams.RemoveAt(TeamSelected.selectedTeam - 1);
			semiTeams.RemoveAt(TeamSelected.AI - 1);
			// AI5 is quaterFinalTeams entry 2 or 3 and is kept only in TeamSelected, which lets
			// the final branch place the same finalist without drawing again.
			semiTeams.RemoveAt(TeamSelected.AI2 - 1);
			//to determine which team AI gonna select for final final, becoz in reality we all cant see how the matches went.
			TeamSelected.AI5 = quaterFinalTeams[Random.Range(2,4)]; 
			//final-finals(all team)
			semiTeams[TeamSelected.AI5].position = new Vector3 (finalPos[1].transform.position.x, finalPos[1].transform.position.y, 10);
		}
		//for final-finals
		if (LevelManager.round == "final") {
			//round1
			round1Teams[TeamSelected.selectedTeam-1].position = new Vector3(
					round2Pos[0].transform.position.x, 
					round2Pos[0].transform.position.y, 10);
			// The final branch replays every stage in the same order as the semi branch, then adds
			// the winner slot.
			round1Teams.RemoveAt(TeamSelected.selectedTeam-1);
			round1Teams.RemoveAt(TeamSelected.AI-1);
			round1Teams[TeamSelected.AI2-1].position = new Vector3 (round2Pos[1].transform.position.x, round2Pos[1].transform.position.y, 10);
			round1Teams.RemoveAt (TeamSelected.AI2-1);
			for(int i = 2; i<16; i++)
			{
				round1Teams[roundOneTeams[i]].position = new Vector3(
					round2Pos[i].transform.position.x, 
					round2Pos[i].transform.position.y, 10);
			}
			//round2 and quarter-finals
			Round2Teams[TeamSelected.selectedTeam-1].position = new Vector3(
				quaterPos[0].transform.position.x, 
				quaterPos[0].transform.position.y, 10);
			Round2Teams.RemoveAt(TeamSelected.selectedTeam-1);
			Round2Teams.RemoveAt(TeamSelected.AI-1);
			Round2Teams.RemoveAt(TeamSelected.AI2-1);
			Round2Teams[roundTwoTeams[1]].position = new Vector3(
				quaterPos[1].transform.position.x, 
				quaterPos[1].transform.position.y, 10);
			for(int i = 2; i<8; i++)
			{
				Round2Teams[roundTwoTeams[i]].position = new Vector3(
					quaterPos[i].transform.position.x, 
					quaterPos[i].transform.position.y, 10);
			}
			//semi-finals(the selected team);
			quaterTeams[TeamSelected.selectedTeam-1].position = new Vector3(
				semiPos[0].transform.position.x, 
				semiPos[0].transform.position.y, 10);
			quaterTeams.RemoveAt (TeamSelected.selectedTeam-1);
			quaterTeams.RemoveAt(TeamSelected.AI-1);
			quaterTeams.RemoveAt(TeamSelected.AI2-1);
			//semifinals(all team)
			for(int i = 1; i<4; i++)
			{
				quaterTeams[quaterFinalTeams[i]].position = new Vector3(
					semiPos[i].transform.position.x, 
					semiPos[i].transform.position.y, 10);
			}
			//final-finals(team selected)
			semiTeams[TeamSelected.selectedTeam-1].position = new Vector3 (finalPos[0].transform.position.x, finalPos[0].transform.position.y, 10);
			selectedBtn.transform.position = new Vector3 (finalPos[0].transform.position.x + 0.01f, finalPos[0].transform.position.y, finalPos[0].transform.position.z);
			semiTeams.RemoveAt(TeamSelected.selectedTeam - 1);
			semiTeams.RemoveAt(TeamSelected.AI - 1);
			semiTeams.RemoveAt(TeamSelected.AI2 - 1);
			//final-finals(all team)
			semiTeams[TeamSelected.AI5].position = new Vector3 (finalPos[1].transform.position.x, finalPos[1].transform.position.y, 10);
			//winner
			winnerTeams[TeamSelected.selectedTeam-1].position = new Vector3 (winnerPos.transform.position.x, winnerPos.transform.position.y, 10);
			// This marker move comes after the move to finalPos[0], so the marker ends at the
			// winner slot, where only the player's team is placed.
			selectedBtn.transform.position = new Vector3 (winnerPos.transform.position.x + 0.01f, winnerPos.transform.position.y, winnerPos.transform.position.z);
		}
	}
	//function for generate random number for the teams of win/loss
	int PickNumber()
	{
		// The index runs from 0 to Count-1 because the integer Random.Range excludes its upper
		// bound. Removing the drawn entry prevents repeats, so callers must not draw more often
		// than the 21 values that Start loads.
		int random = Random.Range(0, randomNumbers.Count);
		int randomNo = randomNumbers[random];
		randomNumbers.RemoveAt(random);
		return randomNo;
	}
}
