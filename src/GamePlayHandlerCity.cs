using UnityEngine;

/// <summary>
/// The scene's one handler: saves the level once it is complete.
/// </summary>
public class GamePlayHandlerCity : MonoBehaviour {

	public static GamePlayHandlerCity instance;

	void Awake () {
		instance = this;
	}

	public void LevelComplete () {
		PlayerPrefs.SetInt ("LevelComplete", 1);
		Debug.Log ("Level complete: " + PlayerPrefs.GetInt ("LevelComplete"));
	}
}
