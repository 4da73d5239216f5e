// Stand-in for the Unity engine, which these machines lack: objects, components and scripts, with only
// the members the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public virtual string name { get; set; }
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}

		public Component GetComponent(Type type) {
			return gameObject.GetComponent(type);
		}
	}

	public class Behaviour : Component {
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void StartCoroutine(IEnumerator routine) {
			Engine.run(routine);
		}
	}

	/// <summary>
	/// An object of the loaded scene. Creating one adds it to the scene.
	/// </summary>
	public class GameObject : Object {
		List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return GetComponent<Transform>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		/// <summary>
		/// A script's Awake and OnEnable run at once, or once its scene is built.
		/// </summary>
		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if(component is MonoBehaviour) Engine.add(component as MonoBehaviour);
			return component;
		}

		public T GetComponent<T>() where T : Component {
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type) {
			return components.Find(type.IsInstanceOfType);
		}

		internal IEnumerable<MonoBehaviour> scripts() {
			foreach(Component component in components)
				if(component is MonoBehaviour) yield return component as MonoBehaviour;
		}

		public static GameObject Find(string name) {
			return Engine.objects.Find(o => o.name == name);
		}
	}

	/// <summary>
	/// Position only: no rotation or scale. A child keeps its offset from its parent.
	/// </summary>
	public class Transform : Component {
		Vector3 local;
		Transform parentTransform;

		public Vector3 localPosition { get { return local; } set { local = value; } }

		public Vector3 position {
			get { return parentTransform == null ? local : parentTransform.position + local; }
			set { local = parentTransform == null ? value : value - parentTransform.position; }
		}

		// The world position stays when the parent changes, as in Unity.
		public Transform parent {
			get { return parentTransform; }
			set { Vector3 world = position; parentTransform = value; position = world; }
		}
	}
}
