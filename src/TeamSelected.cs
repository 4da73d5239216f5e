/*
 * Static team numbers shared across scenes, namely the player's 1-based pick and the opponent
 * picked for each round; on start this object moves 0.01 to the right of the chosen team.
 */
using UnityEngine;
public class TeamSelected : MonoBehaviour {
	public GameObject[] Teams;
	public static bool menuScreen = false;
	public static int selectedTeam; //for player selected team.
	public static int AI; //just temporarily for round 1.

	public static int AI2;
	public static int AI3;
	public static int AI4;
	public static int AI5;
	void Start () {
		transform.position = new Vector3 (Teams[selectedTeam-1].transform.position.x + 0.01f, Teams[selectedTeam-1].transform.position.y, Teams[selectedTeam-1].transform.position.z);
	}
}
