// The host's part, what Unity's player does: starts at scene Main and plays the moves read from standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program {

	const float frameTime = 1f / 32;

	public static void Main () {
		Play (Console.In, Console.Out);
	}

	/// <summary>
	/// One move a line: tap NAME, drag NAME onto TARGET, back, wait SECONDS, show. One frame runs
	/// after each move, and a wait runs frames until its time has passed.
	/// </summary>
	public static void Play (TextReader input, TextWriter output) {
		Time.timeScale = 1;
		Application.quit = false;
		PlayerLoop.build = Scenes.Build;
		PlayerLoop.Load ("Main");
		Frames (1, 0, output);
		string line;
		while (!Application.quit && (line = input.ReadLine ()) != null)
			Move (line.Trim (), output);
	}

	static void Move (string line, TextWriter output) {
		string[] words = line.Split (' ', 2);
		string argument = words.Length > 1 ? words [1] : "";
		switch (words [0]) {
		case "back":
			Input.down.Add (KeyCode.Escape);
			break;
		case "show":
			Show (output);
			break;
		case "wait" when float.TryParse (argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds):
			Frames ((int)Math.Ceiling (seconds / frameTime), frameTime, output);
			return;
		case "tap" when argument != "":
			GameObject target = Named (argument, output);
			if (target == null)
				return;
			PlayerLoop.Tap (target);
			break;
		case "drag" when argument.Contains (" onto "):
			string[] names = argument.Split (" onto ");
			GameObject piece = Named (names [0], output);
			GameObject place = Named (names [1], output);
			if (piece == null || place == null)
				return;
			PlayerLoop.Drag (piece, place.transform.position);
			break;
		case "":
			return;
		default:
			output.WriteLine ("unknown move: " + line);
			return;
		}
		Frames (1, 0, output);
	}

	/// <summary>
	/// The active object of that name, else an inactive one, which no touch reaches.
	/// </summary>
	static GameObject Named (string name, TextWriter output) {
		name = name.Trim ().Trim ('"');
		GameObject found = GameObject.Find (name) ?? GameObject.all.FirstOrDefault (gameObject => gameObject.name == name);
		if (found == null)
			output.WriteLine ("no object named " + name);
		return found;
	}

	static void Frames (int count, float seconds, TextWriter output) {
		bool loaded = false;
		for (int i = 0; i < count; i++)
			loaded = PlayerLoop.Frame (seconds);
		while (loaded)
			loaded = PlayerLoop.Frame (0);
		for (int i = 0; i < Debug.lines.Count;) {
			int repeats = Debug.lines.Skip (i).TakeWhile (text => text == Debug.lines [i]).Count ();
			output.WriteLine (repeats > 1 ? Debug.lines [i] + " (x" + repeats + ")" : Debug.lines [i]);
			i += repeats;
		}
		Debug.lines.Clear ();
	}

	static void Show (TextWriter output) {
		GameObject[] active = GameObject.all.Where (gameObject => gameObject.activeInHierarchy).ToArray ();
		output.WriteLine ("scene " + PlayerLoop.scene + ", timeScale " + Time.timeScale.ToString (CultureInfo.InvariantCulture));
		GameObject[] visible = active.Where (gameObject => gameObject.GetComponent<SpriteRenderer> ().enabled).ToArray ();
		output.WriteLine ("visible: " + Names (visible));
		output.WriteLine ("buttons: " + Names (active.Where (gameObject => gameObject.GetComponent<tk2dButton> ().enabled)));
		output.WriteLine ("animated: " + Names (visible.Where (gameObject => gameObject.GetComponent<Animator> ().enabled)));
	}

	static string Names (IEnumerable<GameObject> objects) {
		return string.Join (", ", objects.Select (gameObject => gameObject.name));
	}
}
