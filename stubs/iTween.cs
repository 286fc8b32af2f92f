// Stand-in for iTween: MoveTo on scaled time along the easeInOutExpo curve.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {

	public enum EaseType {
		easeInOutExpo
	}

	Vector3 from;
	Vector3 to;
	float time;
	float elapsed;
	bool isLocal;

	public static Hashtable Hash (params object[] args) {
		Hashtable table = new Hashtable ();
		for (int i = 0; i < args.Length; i += 2)
			table [args [i]] = args [i + 1];
		return table;
	}

	/// <summary>
	/// Only position, time and islocal are read. Keys such as easetype are ignored, and the curve
	/// is always easeInOutExpo.
	/// </summary>
	public static void MoveTo (GameObject target, Hashtable args) {
		iTween tween = target.AddComponent<iTween> ();
		tween.to = (Vector3)args ["position"];
		tween.time = (float)args ["time"];
		tween.isLocal = args.ContainsKey ("islocal") && (bool)args ["islocal"];
	}

	void Start () {
		from = isLocal ? transform.localPosition : transform.position;
	}

	void Update () {
		elapsed += Time.deltaTime;
		if (elapsed >= time)
			enabled = false;
		Vector3 position = enabled ? from + (to - from) * EaseInOutExpo (elapsed / time) : to;
		if (isLocal)
			transform.localPosition = position;
		else
			transform.position = position;
	}

	static float EaseInOutExpo (float t) {
		if (t < 0.5f)
			return 0.5f * MathF.Pow (2, 20 * t - 10);
		return 1 - 0.5f * MathF.Pow (2, 10 - 20 * t);
	}
}
