// Stand-in for the Unity engine's SceneManager: a load asked for in a frame happens at its end.
namespace UnityEngine.SceneManagement {

	public static class SceneManager {

		internal static string pending;

		public static void LoadScene (string sceneName) {
			pending = sceneName;
		}
	}
}
