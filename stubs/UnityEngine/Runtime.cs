// Stand-in for the Unity engine's static services: input, time, application, log, camera, saved settings.
using System.Collections.Generic;

namespace UnityEngine {

	public enum KeyCode {
		Escape
	}

	public static class Input {

		internal static List<KeyCode> down = new List<KeyCode> ();

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetKeyDown (KeyCode key) {
			return down.Contains (key);
		}
	}

	public static class Time {

		public static float timeScale = 1;
		internal static double now;

		/// <summary>
		/// The last frame's time, scaled by timeScale as in Unity.
		/// </summary>
		public static float deltaTime { get; internal set; }
	}

	public static class Application {

		internal static bool quit;

		public static void Quit () {
			quit = true;
		}
	}

	public static class Debug {

		internal static List<string> lines = new List<string> ();

		public static void Log (object message) {
			lines.Add (message.ToString ());
		}
	}

	/// <summary>
	/// Screen and world share one set of coordinates here.
	/// </summary>
	public class Camera {

		public static Camera main = new Camera ();

		public Vector3 ScreenToWorldPoint (Vector3 position) {
			return position;
		}
	}

	/// <summary>
	/// Kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs {

		static Dictionary<string, int> values = new Dictionary<string, int> ();

		public static void SetInt (string key, int value) {
			values [key] = value;
		}

		public static int GetInt (string key) {
			values.TryGetValue (key, out int value);
			return value;
		}
	}
}
