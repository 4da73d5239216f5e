// Stand-in for the Unity engine, which these machines lack: camera, colliders, rigidbody, sound, GUI
// elements and animator. Physics, sound and drawing are not simulated.
using System.Collections.Generic;

namespace UnityEngine {
	public class Camera : Behaviour {
		// A 60 degree field of view looking along +z; depth is the distance in front of the camera.
		public Vector3 ScreenToWorldPoint(Vector3 point) {
			float half = point.z * 0.57735f;
			return transform.position + new Vector3((point.x / Screen.width * 2 - 1) * half * Screen.width / Screen.height, (point.y / Screen.height * 2 - 1) * half, point.z);
		}
	}

	public class Collider : Component {
		public bool enabled = true;
	}

	public class BoxCollider : Collider {
	}

	public enum ForceMode { Force, Acceleration }

	/// <summary>
	/// Forces change the velocity over one 0.02 s step; the body does not move by itself.
	/// </summary>
	public class Rigidbody : Component {
		public Vector3 velocity;
		public bool useGravity = true;
		public bool freezeRotation;
		public float mass = 1;

		public void AddForce(Vector3 force) {
			AddForce(force, ForceMode.Force);
		}

		public void AddForce(Vector3 force, ForceMode mode) {
			velocity = velocity + force * (mode == ForceMode.Force ? 0.02f / mass : 0.02f);
		}

		// Rotation is not simulated.
		public void AddTorque(Vector3 torque) {
		}
	}

	public struct ContactPoint {
		public Vector3 point;
	}

	public class Collision {
		public GameObject gameObject;
		public Rigidbody rigidbody;
		public Transform transform;
		public ContactPoint[] contacts;

		public Collision(GameObject other, Vector3 point) {
			gameObject = other;
			rigidbody = other.GetComponent<Rigidbody>();
			transform = other.transform;
			contacts = new[] { new ContactPoint { point = point } };
		}
	}

	public class AudioClip : Object {
	}

	// Plays nothing.
	public class AudioSource : Behaviour {
		public void PlayOneShot(AudioClip clip) {
		}
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public static class Resources {
		// The game's sound files are missing art: a blank clip of that name.
		public static Object Load(string path) {
			return new AudioClip { name = path };
		}
	}

	public class Texture : Object {
	}

	// A text is measured at 10 pixels a character and 20 a line.
	public class GUIText : Behaviour {
		public string text = "";
		public Vector2 pixelOffset;

		public Rect GetScreenRect() {
			return new Rect(pixelOffset.x, pixelOffset.y, text.Length * 10, 20);
		}
	}

	public class GUITexture : Behaviour {
		public Texture texture;
		public Rect pixelInset;

		public bool HitTest(Vector3 screenPosition) {
			return screenPosition.x >= pixelInset.x && screenPosition.x < pixelInset.x + pixelInset.width
				&& screenPosition.y >= pixelInset.y && screenPosition.y < pixelInset.y + pixelInset.height;
		}
	}

	// Draws nothing.
	public static class GUI {
		public static Color color;

		public static void DrawTexture(Rect position, Texture image) {
		}
	}

	public class Animator : Behaviour {
		Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value) {
			bools[name] = value;
		}

		public bool GetBool(string name) {
			return bools.TryGetValue(name, out bool value) && value;
		}
	}

	public class WaitForSeconds {
		public float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}
}
