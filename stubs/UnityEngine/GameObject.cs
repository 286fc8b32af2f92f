// Stand-in for the Unity engine's GameObject: the members this project calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class GameObject {

		internal static List<GameObject> all = new List<GameObject> ();
		internal List<Component> components = new List<Component> ();
		internal bool awake;
		bool active = true;
		public string name;
		public Transform transform;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			all.Add (this);
		}

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Unlike Unity, which runs Awake and OnEnable at once when an object turns active, this
		/// only sets the flag, and Awake waits for the next Frame.
		/// </summary>
		public void SetActive (bool value) {
			active = value;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public Component AddComponent (Type type) {
			Component component = (Component)Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent (typeof (T));
		}

		public static GameObject Find (string name) {
			return all.FirstOrDefault (gameObject => gameObject.name == name && gameObject.activeInHierarchy);
		}

		public void SendMessage (string methodName) {
			bool received = false;
			if (activeInHierarchy)
				foreach (MonoBehaviour script in Scripts ())
					received |= script.Call (methodName);
			if (!received)
				Debug.Log ("SendMessage " + methodName + " has no receiver!");
		}

		internal MonoBehaviour[] Scripts () {
			return components.OfType<MonoBehaviour> ().ToArray ();
		}
	}
}
