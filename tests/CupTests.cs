/*
 * Plays the cup from the menu through its rounds with Play's command helpers, then checks scene
 * objects found by name and static script fields. Because each list a script holds gets its own 32
 * team objects named "teamN@list", a team's place is found by comparing positions with place
 * objects such as aiPos or round2Pos0. Callbacks given to Play.cup run in each intro and each
 * result.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class CupTests {
	// The team of the list that stands on aiPos.
	static string opponent(string list) {
		// Single throws unless exactly one team of the list stands at aiPos's x; the part before
		// '@' is the team's name.
		return Engine.objects.Single(o => o.name.EndsWith("@" + list) && o.transform.position.x == Play.at("aiPos").x).name.Split('@')[0];
	}

	[Fact]
	public void Round_intro_takes_out_the_players_team_and_shows_the_drawn_opponent() {
		// Menu, then team selection; picking team5 leads to the first intro.
		Play.start("tap play", "wait 1.1", "tap team5", "wait 1.1");
		Assert.Equal("round1", LevelManager.round);
		// The chosen team is expected at z 10 in both lists, while every other team keeps the z of
		// 0 given by make.
		Assert.Equal(10, Play.at("team5@RoundOne.myList").z);
		Assert.Equal(10, Play.at("team5@TeamsPlaying.myList").z);
		Assert.NotEqual("team5", opponent("RoundOne.myList"));
		Assert.Equal(opponent("RoundOne.myList"), opponent("TeamsPlaying.myList"));
		Assert.Equal("round1", Play.find("roundNo").guiTexture.texture.name);
		// Precision 3 tolerates float rounding in the 0.01 offset that Host.place calls "beside".
		Assert.Equal(Play.at("team5@TeamSelected.Teams").x + 0.01f, Play.at("marker").x, 3);
	}

	[Fact]
	public void Cup_goes_from_intro_to_match_to_result_through_all_five_rounds() {
		Play.cup(round => { }, round => { });
		string[] levels = Play.printed.Split('\n').Where(l => l.StartsWith("level")).ToArray();
		// This order follows the tables in Scenes.register: intro, match and result for each
		// round, then 18.
		Assert.Equal(new[] { 0, 1, 3, 7, 5, 4, 9, 8, 6, 11, 10, 16, 13, 12, 17, 15, 14, 18 }.Select(l => "level " + l + " loaded"), levels);
	}

	[Fact]
	public void Bracket_puts_the_next_opponent_beside_the_player_and_keeps_earlier_columns() {
		string[] columns = { "round2Pos", "quaterPos", "semiPos", "finalPos" };
		string[] lists = { "round1Teams", "Round2Teams", "quaterTeams", "semiTeams" };
		int[] sizes = { 16, 8, 4, 2 };
		var saved = new Dictionary<string, string>();
		Play.cup(round => {
			if(round == 0) return;
			// The column of the round just won is recorded; columns filled in earlier rounds must
			// still hold the same teams.
			for(int c = 0; c < round && c < 4; c++) {
				var teams = new List<string>();
				for(int i = 0; i < sizes[c]; i++) {
					Vector3 place = Play.at(columns[c] + i);
					string team = Engine.objects.Single(o => o.name.EndsWith("@" + lists[c]) && o.transform.position.x == place.x && o.transform.position.y == place.y).name.Split('@')[0];
					if(c == round - 1) saved[columns[c] + i] = team;
					Assert.Equal(saved[columns[c] + i], team);
					teams.Add(team);
				}
				Assert.Equal(sizes[c], teams.Distinct().Count());
				Assert.Equal("team5", teams[0]);
			}
			// The next opponent sits at index 1 of the newest column, next to team5 at index 0;
			// after the final, team5 must stand on winnerPos.
			if(round < 5) Assert.Equal(saved[columns[round - 1] + 1], opponent("RoundOne.myList"));
			else Assert.Equal(Play.at("winnerPos").x, Play.at("team5@winnerTeams").x);
		}, round => { });
	}

	[Fact]
	public void Result_shows_goals_and_points_and_goes_on_after_a_win_or_home_after_a_loss() {
		int[] goals = { 4, 4, 6, 6, 9 }, next = { 4, 6, 16, 17, 18 };
		string[] won = { "Go to the 2nd Round.", "Go to the Quarter-final.", "Go to the Semi-final.", "Go to the Final.", "The cup is yours." };
		int total = 0;
		Play.cup(round => { }, round => {
			// Points are goals times the round number, e.g. 6 goals in round 3 give 18, for a
			// total of 4 + 8 + 18 = 30.
			total += goals[round] * (round + 1);
			Assert.Equal("" + goals[round], Play.find("playerResult").guiText.text);
			Assert.Equal("0", Play.find("AIResult").guiText.text);
			Assert.Equal("You won!!! " + won[round], Play.find("message1").guiText.text);
			Assert.Equal("You won " + goals[round] * (round + 1) + " points in this round.", Play.find("message2").guiText.text);
			Assert.Equal("In Total: " + total + " points.", Play.find("message3").guiText.text);
			Assert.Equal(next[round], Play.find("nextLevel").GetComponent<LevelManager>().LevelToLoad);
		});
		// Counts printed lines asking for an interstitial over the whole cup.
		Assert.Equal(6, Play.count("ad: interstitial"));

		Play.toMatch();
		Play.run("wait 1.2");
		while(Engine.level == 7) Play.run("hit camera", "wait 6.12");
		Assert.Equal(5, Engine.level);
		Assert.Equal("15", Play.find("AIResult").guiText.text);
		Assert.Equal("Sorry... But this cup is over for you.", Play.find("message1").guiText.text);
		Play.run("tap nextLevel", "wait 1.1");
		Assert.Equal(0, Engine.level);
	}
}
