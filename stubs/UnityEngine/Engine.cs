// Stand-in for the Unity engine, which these machines lack: the frame loop, scene loading, time, screen
// and input. No physics, sound or drawing is simulated.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	/// <summary>
	/// The loop that plays the loaded scene. The host registers a builder for each scene index.
	/// </summary>
	public static class Engine {
		public static List<GameObject> objects = new List<GameObject>();
		public static int level = -1;
		public static bool quit;
		internal static int next = -1;
		static Dictionary<int, Action> builders = new Dictionary<int, Action>();
		static List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		static List<MonoBehaviour> waiting;
		static List<(IEnumerator routine, float at)> routines = new List<(IEnumerator, float)>();
		static float now;

		public static void register(int index, Action build) {
			builders[index] = build;
		}

		// The old scene's objects are dropped; static fields keep their values.
		public static void load(int index) {
			objects = new List<GameObject>();
			scripts = new List<MonoBehaviour>();
			routines.Clear();
			waiting = new List<MonoBehaviour>();
			builders[index]();
			List<MonoBehaviour> built = waiting;
			waiting = null;
			level = index;
			Console.WriteLine("level " + index + " loaded");
			foreach(MonoBehaviour script in built) wake(script);
			start();
		}

		// Start runs once, before a script's first frame, so a scene is shown as its first frame sees it.
		static void start() {
			foreach(MonoBehaviour script in scripts.ToArray())
				if(script.enabled && !script.started) {
					script.started = true;
					send(script, "Start");
				}
		}

		internal static void add(MonoBehaviour script) {
			scripts.Add(script);
			if(waiting != null) waiting.Add(script);
			else wake(script);
		}

		static void wake(MonoBehaviour script) {
			send(script, "Awake");
			if(script.enabled) send(script, "OnEnable");
		}

		/// <summary>
		/// One frame of 0.02 s times Time.timeScale: Start of new scripts, FixedUpdate, Update and OnGUI,
		/// then the coroutines; the input is gone after it, and a level asked for is loaded.
		/// </summary>
		public static void frame() {
			Time.deltaTime = 0.02f * Time.timeScale;
			now += Time.deltaTime;
			start();
			foreach(string pass in new[] { "FixedUpdate", "Update", "OnGUI" })
				foreach(MonoBehaviour script in scripts.ToArray())
					if(script.enabled) send(script, pass);
			foreach(var waited in routines.ToArray())
				if(now >= waited.at) {
					routines.Remove(waited);
					run(waited.routine);
				}
			Input.clear();
			if(next >= 0) {
				int index = next;
				next = -1;
				load(index);
			}
		}

		internal static void run(IEnumerator routine) {
			if(routine.MoveNext())
				routines.Add((routine, now + (routine.Current is WaitForSeconds wait ? wait.seconds : 0)));
		}

		/// <summary>
		/// Calls the message on every script of the object, as Unity does for OnCollisionEnter and
		/// OnMouseDrag.
		/// </summary>
		public static void send(GameObject target, string message, params object[] args) {
			foreach(MonoBehaviour script in target.scripts()) send(script, message, args);
		}

		// An exception in a script is printed and the frame goes on.
		static void send(MonoBehaviour script, string message, params object[] args) {
			MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if(method == null) return;
			try {
				method.Invoke(script, method.GetParameters().Length == 0 ? null : args);
			}
			catch(TargetInvocationException e) {
				Console.WriteLine(e.InnerException);
			}
		}
	}

	public static class Application {
		// Takes effect at the end of the frame.
		public static void LoadLevel(int index) {
			Engine.next = index;
		}

		public static void Quit() {
			Engine.quit = true;
			Console.WriteLine("quit");
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public static class Time {
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Screen {
		public static int width = 800;
		public static int height = 480;
	}

	public enum TouchPhase { Moved, Ended }

	public enum KeyCode { Escape }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	/// <summary>
	/// The host gives a touch or a key for one frame; every script sees it in that frame.
	/// </summary>
	public static class Input {
		static List<Touch> touches = new List<Touch>();
		static List<KeyCode> keys = new List<KeyCode>();

		public static int touchCount { get { return touches.Count; } }

		public static Touch GetTouch(int index) {
			return touches[index];
		}

		public static bool GetKeyDown(KeyCode key) {
			return keys.Contains(key);
		}

		public static bool GetKeyUp(KeyCode key) {
			return keys.Contains(key);
		}

		public static void touch(Vector2 position, TouchPhase phase) {
			touches.Add(new Touch { position = position, phase = phase });
		}

		// A key pressed and released in the same frame.
		public static void press(KeyCode key) {
			keys.Add(key);
		}

		internal static void clear() {
			touches.Clear();
			keys.Clear();
		}
	}
}
