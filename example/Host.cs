/*
 * Plays the scenes that Scenes registers by turning each typed command into Engine calls. tap,
 * back and drag queue a touch or key and run one frame; hit sends OnCollisionEnter straight to the
 * named object without a frame; wait runs frames of 0.02 s. settle must run after each scene is
 * built, which Scenes.add does, so that show can tell which objects scripts later moved. Input
 * queued before a frame is cleared by that frame.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Plays the loaded scene from typed commands: tap, back, drag, hit, wait, show and quit.
/// </summary>
public static class Host {
	/// <summary>
	/// Each transform's position just after its scene was built; objects created afterwards are
	/// absent, so moved reports them as unmoved.
	/// </summary>
	static Dictionary<Transform, Vector3> rest = new Dictionary<Transform, Vector3>();

	public static void start() {
		Scenes.register();
		Engine.quit = false;
		Engine.load(0);
	}

	// Where each object of the scene stood once the scene was built.
	public static void settle() {
		rest.Clear();
		foreach(GameObject o in Engine.objects) rest[o.transform] = o.transform.position;
	}

	/// <summary>
	/// Runs one command; false once the run is over.
	/// </summary>
	public static bool run(string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if(words.Length == 0) return true;
		// Find gives the first object with that name; tap, drag and hit need one, and a missing
		// name only prints a line and keeps the run going.
		GameObject target = words.Length > 1 ? GameObject.Find(words[1]) : null;
		if(target == null && (words[0] == "tap" || words[0] == "drag" || words[0] == "hit")) {
			Console.WriteLine("no " + (words.Length > 1 ? words[1] : "name") + " in this scene");
			return true;
		}
		switch(words[0]) {
			case "tap":
				Rect inset = target.guiTexture.pixelInset;
				// Touches the centre of the texture's inset, e.g. inset (350, 200, 100, 50) gives
				// (400, 225), then runs a frame so Update sees the touch.
				Input.touch(new Vector2(inset.x + inset.width / 2, inset.y + inset.height / 2), TouchPhase.Ended);
				Engine.frame();
				break;
			case "back":
				Input.press(KeyCode.Escape);
				Engine.frame();
				break;
			case "drag":
				// Needs two numbers after the name, read as screen x and y.
				Input.touch(new Vector2(number(words[2]), number(words[3])), TouchPhase.Moved);
				Engine.send(target, "OnMouseDrag");
				Engine.frame();
				break;
			case "hit":
				// A missing collider makes ?. give null, which is not true, so such objects are
				// skipped; the collision always names FootBall as the other object, and the
				// optional x y shift the contact point from the target.
				if(target.GetComponent<Collider>()?.enabled == true) {
					Vector3 point = target.transform.position;
					if(words.Length > 3) point = point + new Vector3(number(words[2]), number(words[3]), 0);
					Engine.send(target, "OnCollisionEnter", new Collision(GameObject.Find("FootBall"), point));
				}
				break;
			case "wait":
				// Seconds become whole frames, e.g. wait 1.1 gives 55 frames; a quit stops early.
				for(int frames = (int)Math.Round(number(words[1]) / 0.02f); frames > 0 && !Engine.quit; frames--) Engine.frame();
				break;
			case "show":
				show();
				break;
			case "quit":
				return false;
			default:
				Console.WriteLine("unknown command: " + words[0]);
				break;
		}
		return !Engine.quit;
	}

	static float number(string word) {
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	// Every enabled text and texture, and every object a script moved, with the place it stands on.
	static void show() {
		Console.WriteLine("scene " + Engine.level + ":");
		foreach(GameObject o in Engine.objects) {
			if(o.guiText != null && o.guiText.enabled) Console.WriteLine("  " + o.name + ": " + o.guiText.text);
			if(o.guiTexture != null && o.guiTexture.enabled) Console.WriteLine("  " + o.name + " [" + o.guiTexture.texture?.name + "]");
			if(moved(o)) Console.WriteLine("  " + o.name + " at " + o.transform.position + place(o.transform.position));
		}
	}

	static bool moved(GameObject o) {
		// Moved by more than 1e-4 from its rest position.
		return rest.ContainsKey(o.transform) && (o.transform.position - rest[o.transform]).magnitude > 1e-4f;
	}

	static string place(Vector3 p) {
		foreach(GameObject o in Engine.objects) {
			Vector3 q = o.transform.position;
			// Only unmoved objects at the same height count: same x gives "on", and an x 0.01 left
			// of p gives "beside".
			if(!rest.ContainsKey(o.transform) || moved(o) || Math.Abs(q.y - p.y) > 1e-3f) continue;
			if(Math.Abs(q.x - p.x) < 1e-3f) return " on " + o.name;
			if(Math.Abs(q.x + 0.01f - p.x) < 1e-3f) return " beside " + o.name;
		}
		return "";
	}
}
