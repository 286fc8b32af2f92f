// Stand-in for the Unity engine's MonoBehaviour: message calls and coroutines on scaled time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class MonoBehaviour : Behaviour {

		class Routine {
			public IEnumerator body;
			public double resumeAt;
		}

		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();
		List<Routine> routines = new List<Routine> ();
		internal bool started;

		public void StartCoroutine (IEnumerator routine) {
			Routine running = new Routine { body = routine };
			if (Step (running))
				routines.Add (running);
		}

		/// <summary>
		/// Resumes the routines that are due; a routine stops once its object is inactive.
		/// </summary>
		internal void RunCoroutines () {
			foreach (Routine routine in routines.ToArray ()) {
				if (!gameObject.activeInHierarchy) {
					routines.Clear ();
					return;
				}
				if (Time.now >= routine.resumeAt && !Step (routine))
					routines.Remove (routine);
			}
		}

		bool Step (Routine routine) {
			try {
				if (!routine.body.MoveNext ())
					return false;
			} catch (Exception e) {
				Report (e);
				return false;
			}
			routine.resumeAt = Time.now + ((WaitForSeconds)routine.body.Current).seconds;
			return true;
		}

		/// <summary>
		/// Calls the named method, public or private, as Unity sends its messages; false when this
		/// script has none.
		/// </summary>
		internal bool Call (string methodName, params object[] args) {
			(Type, string) key = (GetType (), methodName);
			if (!methods.ContainsKey (key))
				methods [key] = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (methods [key] == null)
				return false;
			try {
				methods [key].Invoke (this, args);
			} catch (TargetInvocationException e) {
				Report (e.InnerException);
			}
			return true;
		}

		static void Report (Exception e) {
			Debug.Log (e.GetType ().Name + ": " + e.Message);
		}
	}

	public class WaitForSeconds {

		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}
}
