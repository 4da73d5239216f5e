/*
 * Registers a builder for every scene index from 0 to 18 with Engine, and each builder creates its
 * objects in code and fills in the game's script fields. Each builder is wrapped so the placement
 * counter starts at zero and Host.settle records rest positions once every object exists. make
 * gives each object x equal to its creation order and y of 100, so unmoved objects never share a
 * place; Host.place and the tests rely on this to tell which team stands where. The intro, match
 * and result scenes repeat for five rounds through index tables.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds each scene's objects in code, as the editor's inspector set them up. Textures and sounds are
/// blank placeholders with names; every object stands on a place of its own.
/// </summary>
public static class Scenes {
	/// <summary>
	/// Number of objects made so far in the current build; it sets their x.
	/// </summary>
	static int placed;

	public static void register() {
		add(0, menu);
		add(1, teamSelection);
		add(2, instructions);
		// Round i uses intros[i], matches[i] and results[i], e.g. round 2 gives intro 6, match 11
		// and result 10; every match scene is built the same way.
		int[] intros = { 3, 4, 6, 16, 17 }, matches = { 7, 9, 11, 13, 15 }, results = { 5, 8, 10, 12, 14 };
		for(int i = 0; i < 5; i++) {
			// The copy gives each lambda its own round, because a for loop shares one variable
			// across iterations and every lambda would otherwise see 5.
			int round = i;
			add(intros[i], () => intro(round));
			add(matches[i], match);
			add(results[i], () => result(round));
		}
		add(18, winner);
	}

	static void add(int index, Action build) {
		Engine.register(index, () => {
			// Engine.load calls this before any Awake or Start runs, so settle records positions
			// before scripts move anything.
			placed = 0;
			build();
			Host.settle();
		});
	}

	static void menu() {
		// Covers the whole 800 by 480 screen and starts hidden.
		GameObject loading = button("loading", 0, 0, 800, 480);
		loading.guiTexture.enabled = false;
		loading.AddComponent<LoadingScreen>().time = 3;
		make("heyzap").AddComponent<HeyzapInitialization>();
		make("quit").AddComponent<Quit>();
		button("play", 350, 200, 100, 50).AddComponent<LevelManager>().LevelToLoad = 1;
		button("instructions", 350, 100, 100, 50).AddComponent<LevelManager>().LevelToLoad = 2;
	}

	static void teamSelection() {
		for(int i = 1; i <= 32; i++) {
			// Eight columns of 100 by 120; e.g. team 10 gives (9 % 8 * 100, 9 / 8 * 120) = (100,
			// 120).
			GameObject team = button("team" + i, (i - 1) % 8 * 100, (i - 1) / 8 * 120, 100, 120);
			team.AddComponent<TeamSelection>().teamToSelect = i;
			team.AddComponent<LevelManager>().LevelToLoad = 3;
		}
	}

	static void instructions() {
		make("instructions").AddComponent<Instructions>().text = new[] {
			text("line1", "Drag the gloves into the ball's way."),
			text("line2", "Three saves in a row earn you a goal."),
			text("line3", "Every ball let in is a goal for the other team.")
		};
		make("nativeBackButton").AddComponent<LevelManager>().LevelToLoad = 0;
	}

	// From round2 on, Rounds shows the bracket of the round just won before RoundOne starts the next.
	static void intro(int round) {
		if(round > 0) bracket();
		GameObject aiPos = make("aiPos");
		RoundOne one = make("round").AddComponent<RoundOne>();
		// Exactly one flag is set, chosen by the round.
		one.roundOne = round == 0;
		one.roundTwo = round == 1;
		one.quater = round == 2;
		one.semi = round == 3;
		one.final = round == 4;
		one.textMessage = text("message", "Tap play to start the match.").gameObject;
		one.aiPos = aiPos;
		// Each list gets its own 32 team objects, so scripts can move them apart.
		one.myList = teams("RoundOne.myList");
		TeamsPlaying playing = make("teamsPlaying").AddComponent<TeamsPlaying>();
		playing.roundTex = new[] { texture("round1"), texture("round2"), texture("quarter"), texture("semi"), texture("final") };
		playing.roundNo = button("roundNo", 300, 400, 200, 60).guiTexture;
		playing.aiPos = aiPos;
		playing.myList = teams("TeamsPlaying.myList");
		make("marker").AddComponent<TeamSelected>().Teams = teams("TeamSelected.Teams").ConvertAll(t => t.gameObject).ToArray();
		button("play", 350, 50, 100, 50).AddComponent<StateLevelLoader>();
	}

	static void match() {
		GameObject cameraObject = make("camera");
		// The gloves stand one unit in front of the camera along z, at the depth used when a drag
		// places them. The camera's collider lets "hit camera" reach AIScore.
		cameraObject.transform.position = new Vector3(0, 1, 0);
		Camera camera = cameraObject.AddComponent<Camera>();
		cameraObject.AddComponent<BoxCollider>();
		cameraObject.AddComponent<AIScore>();
		GameObject background = make("background");
		GameObject ball = make("FootBall");
		ball.transform.position = new Vector3(0, 0, 12);
		// Collision reads the Rigidbody of FootBall, the other object in every hit.
		ball.AddComponent<Rigidbody>();
		ball.AddComponent<AudioSource>();
		ball.AddComponent<CameraShake>().camTransform = new[] { cameraObject.transform, background.transform };
		GameObject gloves = make("gloves");
		gloves.transform.position = new Vector3(0, 1, 1);
		gloves.AddComponent<BoxCollider>();
		gloves.AddComponent<GlovesDefence>();
		gloves.AddComponent<GlovesMovement>().gamePlayCamera = camera;
		GameObject pausePlay = button("pausePlay", 0, 430, 50, 50);
		pausePlay.AddComponent<GamePlayButtons>();
		GameObject volume = button("volume", 750, 430, 50, 50);
		volume.guiTexture.texture = texture("volumeOn");
		// Index 0 holds the muted texture and 1 the one shown at start.
		volume.AddComponent<GamePlayButtons>().volTex = new[] { texture("volumeOff"), texture("volumeOn") };
		Football football = ball.AddComponent<Football>();
		football.gamePlayCamera = camera;
		football.blackTexture = texture("black");
		football.playerAnim = make("player").AddComponent<Animator>();
		football.defender1Anim = make("defender1").AddComponent<Animator>();
		football.defender2Anim = make("defender2").AddComponent<Animator>();
		football.AiScoreText = text("AIScore", "0");
		football.playerScoreText = text("playerScore", "0");
		football.mayGoal1 = mark("mayGoal1");
		football.mayGoal2 = mark("mayGoal2");
		football.mayGoal3 = mark("mayGoal3");
		football.extraTime = text("extraTime", "Extra time!");
		// Stays hidden until extra time is needed.
		football.extraTime.enabled = false;
		football.chancesLeft = text("shot", "1");
		football.shootAllowed = text("shotsAllowed", "");
		football.pausePlayBtn = pausePlay;
		football.kick = new AudioClip { name = "kick" };
		football.goalScored = new AudioClip { name = "goalScored" };
		football.goalSaved = new AudioClip { name = "goalSaved" };
		football.bgShake = background;
	}

	static void result(int round) {
		RoundResult result = make("result").AddComponent<RoundResult>();
		result.textMessage = new[] { text("message1", "").gameObject, text("message2", "").gameObject, text("message3", "").gameObject };
		result.playerScore = text("playerResult", "");
		result.AIScore = text("AIResult", "");
		result.aiPos = make("aiPos");
		result.myList = teams("RoundResult.myList");
		// The scene after a result is the next round's intro, or 18 after the final; it matches
		// intros[round + 1].
		button("nextLevel", 350, 50, 100, 50).AddComponent<LevelManager>().LevelToLoad = new[] { 4, 6, 16, 17, 18 }[round];
	}

	static void winner() {
		bracket();
		make("nativeBackButton").AddComponent<LevelManager>().LevelToLoad = 0;
	}

	static void bracket() {
		Rounds rounds = make("bracket").AddComponent<Rounds>();
		rounds.round1Teams = teams("round1Teams");
		rounds.Round2Teams = teams("Round2Teams");
		rounds.quaterTeams = teams("quaterTeams");
		rounds.semiTeams = teams("semiTeams");
		rounds.finalTeams = teams("finalTeams");
		rounds.winnerTeams = teams("winnerTeams");
		rounds.selectedBtn = make("selectedBtn");
		// The column sizes halve each round: 16, 8, 4, 2.
		rounds.round2Pos = places("round2Pos", 16);
		rounds.quaterPos = places("quaterPos", 8);
		rounds.semiPos = places("semiPos", 4);
		rounds.finalPos = places("finalPos", 2);
		rounds.winnerPos = make("winnerPos");
	}

	static GameObject make(string name) {
		GameObject o = new GameObject(name);
		// E.g. the third object made in a build stands at (2, 100, 0).
		o.transform.position = new Vector3(placed++, 100, 0);
		return o;
	}

	static GameObject button(string name, float x, float y, float width, float height) {
		GameObject o = make(name);
		GUITexture t = o.AddComponent<GUITexture>();
		t.texture = texture(name);
		t.pixelInset = new Rect(x, y, width, height);
		return o;
	}

	static GUITexture mark(string name) {
		GUITexture t = make(name).AddComponent<GUITexture>();
		// All three marks share one texture name and start hidden.
		t.texture = texture("mayGoal");
		t.enabled = false;
		return t;
	}

	static GUIText text(string name, string value) {
		GUIText t = make(name).AddComponent<GUIText>();
		t.text = value;
		return t;
	}

	static Texture texture(string name) {
		// A texture holds only its name, which tests and show read.
		return new Texture { name = name };
	}

	// Each list a script holds gets its own 32 teams, named after the list.
	static List<Transform> teams(string list) {
		List<Transform> teams = new List<Transform>();
		for(int i = 1; i <= 32; i++) teams.Add(make("team" + i + "@" + list).transform);
		return teams;
	}

	static GameObject[] places(string name, int count) {
		GameObject[] places = new GameObject[count];
		// Names run from name0 to name(count-1), e.g. round2Pos15.
		for(int i = 0; i < count; i++) places[i] = make(name + i);
		return places;
	}
}
