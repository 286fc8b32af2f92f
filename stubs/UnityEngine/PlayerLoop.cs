// Stand-in for the Unity engine's player loop: scenes, frames, touches and 2D trigger contacts, driven by the host.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine {

	internal static class PlayerLoop {

		internal static Action<string> build;
		internal static string scene;
		static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)> ();

		internal static void Load (string sceneName) {
			GameObject.all.Clear ();
			contacts.Clear ();
			scene = sceneName;
			build (sceneName);
		}

		/// <summary>
		/// Runs one frame of the given length; true when it ended by loading a scene.
		/// </summary>
		internal static bool Frame (float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			Time.now += Time.deltaTime;
			foreach (GameObject gameObject in Active ().Where (gameObject => !gameObject.awake)) {
				gameObject.awake = true;
				foreach (MonoBehaviour script in gameObject.Scripts ())
					script.Call ("Awake");
			}
			foreach (MonoBehaviour script in Scripts ().Where (script => script.enabled && !script.started)) {
				script.started = true;
				script.Call ("Start");
			}
			Contacts ();
			foreach (MonoBehaviour script in Scripts ())
				if (script.enabled && script.started && script.gameObject.activeInHierarchy)
					script.Call ("Update");
			foreach (MonoBehaviour script in Scripts ())
				script.RunCoroutines ();
			Input.down.Clear ();
			if (SceneManager.pending == null)
				return false;
			Load (SceneManager.pending);
			SceneManager.pending = null;
			return true;
		}

		internal static void Tap (GameObject target) {
			if (Touchable (target))
				Send (target, "OnMouseDown", "OnMouseUp", "OnMouseUpAsButton");
		}

		/// <summary>
		/// Unlike Unity, which sends OnMouseDrag every frame while the touch is held, a drag here
		/// is a single OnMouseDrag with the point already at the target.
		/// </summary>
		internal static void Drag (GameObject target, Vector3 point) {
			if (!Touchable (target))
				return;
			Send (target, "OnMouseDown");
			Input.mousePosition = point;
			Send (target, "OnMouseDrag", "OnMouseUp");
		}

		static bool Touchable (GameObject target) {
			BoxCollider2D collider = target.GetComponent<BoxCollider2D> ();
			return target.activeInHierarchy && collider != null && collider.enabled;
		}

		static void Send (GameObject target, params string[] messages) {
			foreach (string message in messages)
				foreach (MonoBehaviour script in target.Scripts ())
					script.Call (message);
		}

		static GameObject[] Active () {
			return GameObject.all.Where (gameObject => gameObject.activeInHierarchy).ToArray ();
		}

		static MonoBehaviour[] Scripts () {
			return Active ().SelectMany (gameObject => gameObject.Scripts ()).ToArray ();
		}

		/// <summary>
		/// Sends OnTriggerEnter2D to every script of both objects when two enabled 1 x 1 boxes
		/// newly overlap.
		/// </summary>
		static void Contacts () {
			// Unlike Unity, a contact needs no Rigidbody2D and no isTrigger flag: any two enabled
			// boxes on active objects less than 1 unit apart on both x and y count.
			Collider2D[] colliders = Active ().Select (gameObject => gameObject.GetComponent<BoxCollider2D> ())
				.Where (collider => collider != null && collider.enabled).ToArray ();
			HashSet<(Collider2D, Collider2D)> overlaps = new HashSet<(Collider2D, Collider2D)> ();
			for (int i = 0; i < colliders.Length; i++)
				for (int j = i + 1; j < colliders.Length; j++)
					if (Overlap (colliders [i], colliders [j]))
						overlaps.Add ((colliders [i], colliders [j]));
			foreach ((Collider2D a, Collider2D b) in overlaps.Where (pair => !contacts.Contains (pair)).ToArray ()) {
				foreach (MonoBehaviour script in a.gameObject.Scripts ())
					script.Call ("OnTriggerEnter2D", b);
				foreach (MonoBehaviour script in b.gameObject.Scripts ())
					script.Call ("OnTriggerEnter2D", a);
			}
			contacts = overlaps;
		}

		static bool Overlap (Collider2D a, Collider2D b) {
			Vector3 distance = a.transform.position - b.transform.position;
			return Math.Abs (distance.x) < 1 && Math.Abs (distance.y) < 1;
		}
	}
}
