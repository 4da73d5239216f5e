using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game afresh in the example host, as a new launch would, and plays typed commands.
/// </summary>
static class Play {
	static StringWriter output;

	public static void start(params string[] commands) {
		TeamSelected.menuScreen = false;
		LevelManager.round = null;
		GlovesDefence.GlovesTouched = false;
		Rounds.roundOneTeams.Clear();
		Rounds.roundTwoTeams.Clear();
		Rounds.quaterFinalTeams.Clear();
		Rounds.semiFinalTeams.Clear();
		Time.timeScale = 1;
		AudioListener.volume = 1;
		HeyzapAds.started = false;
		output = new StringWriter();
		Console.SetOut(output);
		UnityEngine.Random.seed = 3;
		Host.start();
		run(commands);
	}

	public static void run(params string[] commands) {
		foreach(string command in commands) Host.run(command);
	}

	// What the host printed since the start.
	public static string printed { get { return output.ToString(); } }

	public static int count(string line) {
		return printed.Split(line).Length - 1;
	}

	public static GameObject find(string name) {
		return GameObject.Find(name);
	}

	public static Vector3 at(string name) {
		return find(name).transform.position;
	}

	public static void toMatch() {
		start("tap play", "wait 1.1", "tap team5", "wait 1.1", "tap play");
	}

	/// <summary>
	/// Plays the cup from team 5 on, saving every shot, and calls in on each intro (5: the winner
	/// scene) and on each result.
	/// </summary>
	public static void cup(Action<int> intro, Action<int> result) {
		start("tap play", "wait 1.1", "tap team5", "wait 1.1");
		for(int round = 0; round < 5; round++) {
			intro(round);
			run("tap play", "wait 1.2");
			for(int match = Engine.level; Engine.level == match; ) run("hit gloves", "wait 6.12");
			result(round);
			run("tap nextLevel", "wait 1.1");
		}
		intro(5);
	}
}
