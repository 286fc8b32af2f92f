// The host's part, what Unity's scene files hold: each scene's objects as plain tables.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// One object a row: name|parent|what starts enabled|button message. In the third cell s is the
/// sprite, a the animator, c the collider, b the button, d the drag, and - an object that starts
/// inactive. Every object carries its stage's script, and a button targets its own object.
/// </summary>
public static class Scenes {

	/// <summary>
	/// Each table begins with a line break, so a table added onto another with + keeps one row per
	/// line, and Build drops the blank lines. QuitPanel's third cell starts with '-', so the panel
	/// starts inactive, and yes and no stay hidden through activeInHierarchy even though their own
	/// flags are set.
	/// </summary>
	const string quitPanel = @"
		QuitPanel||-sac|
		yes|QuitPanel|sacb|quitbtn
		no|QuitPanel|sacb|nobtn";

	/// <summary>
	/// At the start only puse has a sprite and a button. con and black have an animator and a
	/// collider but neither a sprite nor a button, so a show lists them under neither visible nor
	/// buttons until they are enabled.
	/// </summary>
	const string pause = @"
		puse||sacb|Pause
		con||ac|Con
		black||ac|";

	const string main = @"
		play||sacb|Play" + quitPanel;

	/// <summary>
	/// Burger and look have a message cell but start with their button disabled. A tap then reaches
	/// tk2dButton, which sends nothing while disabled. Previous starts with a sprite, a collider
	/// and a button but no animator.
	/// </summary>
	const string scene1 = @"
		pizza||sacb|Pizza
		Burger||ac|Burger
		look||ac|Burger
		Next||sacb|Next
		Previous||scb|Previous" + pause + quitPanel;

	/// <summary>
	/// In this stage the pause and quit rows are written out with a parent instead of being
	/// appended from the constants, so hiding pizza1 hides them too. The yes and no rows find this
	/// stage's own QuitPanel, because Build looks up a parent only among earlier rows of the same
	/// stage.
	/// </summary>
	const string pizza1 = @"
		pizza1||sac|
		skelton|pizza1|sac|
		knife|pizza1|d|
		cpsicum|pizza1|sacb|Capcicum
		capsicum2|pizza1|ac|
		cap2|pizza1|a|
		cap3|pizza1|a|
		cap4|pizza1|a|
		caps1|pizza1|ac|
		caps2|pizza1|ac|
		caps3|pizza1|ac|
		caps4|pizza1|ac|
		caps1 (1)|pizza1|ac|
		caps2 (1)|pizza1|ac|
		caps3 (1)|pizza1|ac|
		caps4 (1)|pizza1|ac|
		tomato1|pizza1|sc|Tommato
		tom1|pizza1|a|
		tom2|pizza1|a|
		tom3|pizza1|a|
		tom4|pizza1|a|
		toms1|pizza1|a|
		toms2|pizza1|a|
		toms3|pizza1|a|
		toms4|pizza1|a|
		toms1 (1)|pizza1|ac|
		toms2 (1)|pizza1|ac|
		toms3 (1)|pizza1|ac|
		toms4 (1)|pizza1|ac|
		onion|pizza1|sc|Onion
		on1|pizza1|a|
		on2|pizza1|a|
		on3|pizza1|a|
		on4|pizza1|a|
		ons1|pizza1|a|
		ons2|pizza1|a|
		ons3|pizza1|a|
		ons4|pizza1|a|
		ons1 (1)|pizza1|ac|
		ons2 (1)|pizza1|ac|
		ons3 (1)|pizza1|ac|
		ons4 (1)|pizza1|ac|
		cheese|pizza1|sc|Cheese
		ch1|pizza1|a|
		ch2|pizza1|a|
		ch3|pizza1|a|
		ch4|pizza1|a|
		chs1|pizza1|a|
		chs2|pizza1|a|
		chs3|pizza1|a|
		chs4|pizza1|a|
		chs1 (1)|pizza1|ac|
		chs2 (1)|pizza1|ac|
		chs3 (1)|pizza1|ac|
		chs4 (1)|pizza1|ac|
		chicken|pizza1|sc|Chicken
		m1|pizza1|a|
		m2|pizza1|a|
		m3|pizza1|a|
		m4|pizza1|a|
		ms1|pizza1|a|
		ms2|pizza1|a|
		ms3|pizza1|a|
		ms4|pizza1|a|
		ms1 (1)|pizza1|ac|
		ms2 (1)|pizza1|ac|
		ms3 (1)|pizza1|ac|
		ms4 (1)|pizza1|ac|
		p1|pizza1|sac|
		p2|pizza1|sac|
		p3|pizza1|sac|
		p4|pizza1|sac|
		p5|pizza1|sac|
		button|pizza1|ac|Next
		puse|pizza1|sacb|Pause
		con|pizza1|ac|Con
		black|pizza1|ac|
		QuitPanel|pizza1|-sac|
		yes|QuitPanel|sacb|quitbtn
		no|QuitPanel|sacb|nobtn";

	/// <summary>
	/// pizza2 starts inactive, so its whole stage stays hidden until pizza2 is made active. Yeast
	/// and Flour also start inactive on their own, so yplate and fplate stay hidden even after
	/// that. Mbutter, Megg, Myeast and Mflour start with only a collider.
	/// </summary>
	const string pizza2 = @"
		pizza2||-sac|
		skelton|pizza2|sac|
		skelton (1)|pizza2|ac|
		Mainplate|pizza2|ac|
		Butter|pizza2|sac|
		bplate|Butter|sacd|
		Egg|pizza2|sac|
		eplate|Egg|sacd|
		Yeast|pizza2|-sac|
		yplate|Yeast|sacd|
		Flour|pizza2|-sac|
		fplate|Flour|sacd|
		boardb|pizza2|sac|
		eboard|pizza2|sac|
		yboard|pizza2|ac|
		fboard|pizza2|ac|
		Mbutter|pizza2|c|
		butterslice|pizza2|ac|
		Megg|pizza2|c|
		Myeast|pizza2|c|
		Mflour|pizza2|c|
		button|pizza2|sac|Play
		pipe|pizza2|sc|
		better|pizza2|sc|
		puse|pizza2|sacb|Pause
		con|pizza2|ac|Con
		black|pizza2|ac|
		QuitPanel|pizza2|-sac|
		yes|QuitPanel|sacb|quitbtn
		no|QuitPanel|sacb|nobtn";

	/// <summary>
	/// Like pizza2, this stage starts inactive. sauce1 (1) has an empty third cell, so it is active
	/// with every component off. Named still finds it, and a drag onto it uses only its position.
	/// Each of the five plate groups starts inactive with four draggable children.
	/// </summary>
	const string pizza3 = @"
		pizza3||-sac|
		skelton|pizza3|sac|
		dough|pizza3|sacd|
		dplate|pizza3|sac|
		dboard|pizza3|sac|
		dough2|pizza3|ac|
		rolling-pin|pizza3|ad|
		dough3|pizza3|d|
		wood-plate|pizza3|sac|
		bigplate|pizza3|c|
		dough4|bigplate|ac|
		chi|bigplate|ac|
		chi (1)|bigplate|ac|
		chi (2)|bigplate|ac|
		chi (3)|bigplate|ac|
		capsicum|bigplate|ac|
		capsicum (1)|bigplate|ac|
		capsicum (2)|bigplate|ac|
		capsicum (3)|bigplate|ac|
		tomato|bigplate|ac|
		tomato (1)|bigplate|ac|
		tomato (2)|bigplate|ac|
		tomato (3)|bigplate|ac|
		onion|bigplate|ac|
		onion (1)|bigplate|ac|
		onion (2)|bigplate|ac|
		onion (3)|bigplate|ac|
		cheese|bigplate|ac|
		cheese (1)|bigplate|ac|
		cheese (2)|bigplate|ac|
		cheese (3)|bigplate|ac|
		Sauces|pizza3|-sac|
		sauce1|Sauces|sad|
		sauce1 (1)|Sauces||
		red|pizza3|sc|
		Plate1|pizza3|-sac|
		chik|Plate1|sacd|
		chik (1)|Plate1|sacd|
		chik (2)|Plate1|sacd|
		chik (3)|Plate1|sacd|
		plate5|pizza3|-sac|
		cap1|plate5|sacd|
		cap1 (1)|plate5|sacd|
		cap1 (2)|plate5|sacd|
		cap1 (3)|plate5|sacd|
		plate3|pizza3|-sac|
		to1|plate3|sacd|
		to1 (1)|plate3|sacd|
		to1 (2)|plate3|sacd|
		to1 (3)|plate3|sacd|
		plate2|pizza3|-sac|
		on1|plate2|sacd|
		on1 (1)|plate2|sacd|
		on1 (2)|plate2|sacd|
		on1 (3)|plate2|sacd|
		plate4|pizza3|-sac|
		ch1|plate4|sacd|
		ch1 (1)|plate4|sacd|
		ch1 (2)|plate4|sacd|
		ch1 (3)|plate4|sacd|
		black-paper|pizza3|ad|
		black-paper (1)|pizza3|c|
		red-paper|pizza3|ad|
		red-paper (1)|pizza3|c|
		bandoven|pizza3|scb|Oven
		khulaoven|pizza3|ac|Oven2
		bigplate2|pizza3|-sc|
		ray|pizza3|c|
		piza|pizza3|ac|
		WellDone|pizza3|ac|
		bod|pizza3|sc|
		home|pizza3|sacb|Home
		retry|pizza3|sacb|Retry
		back|pizza3|sacb|Back
		puse|pizza3|sacb|Pause
		con|pizza3|ac|Con
		black|pizza3|ac|
		QuitPanel|pizza3|-sac|
		yes|QuitPanel|sacb|quitbtn
		no|QuitPanel|sacb|nobtn";

	/// <summary>
	/// Many pieces here are "sd": sprite and drag, but no collider. PlayerLoop refuses to touch a
	/// target whose collider is disabled, so such a piece can't be dragged until its collider is
	/// enabled. bun-b starts with "sacd" and can be dragged at once.
	/// </summary>
	const string scene5 = @"
		skelton||sac|
		skelton (1)||ac|
		skelton (2)||ac|
		bun-b||sacd|
		bun-b (1)||ac|
		chicken||sc|
		chicken (1)||ac|
		chicken-2||ac|
		chicken-2 (1)||ac|
		onion||sd|
		onion (1)||ac|
		tomato1||sd|
		tomato1 (1)||ac|
		chicken-pices||sd|
		chicken-pices (1)||ac|
		ing||sd|
		ing (1)||ac|
		egg||sd|
		egg (1)||ac|
		cheese||sd|
		cheese (1)||ac|
		bun-t||sd|
		bun-t (1)||ac|
		machine||sac|Machine
		oil||d|
		oil2||ac|
		oil-layer-1||sc|
		dhakan||sc|
		dhakan2||c|
		dhakan3||c|
		phoil||sc|
		phoil (1)||ac|
		chips||d|
		chipy||ac|
		chips (1)||ac|
		canvas||sac|
		clock|canvas|ac|
		1|canvas|ac|
		2|canvas|ac|
		3|canvas|ac|
		4|canvas|ac|
		5|canvas|sc|
		machine2||ac|Machine2
		11||ac|
		22||ac|
		33||ac|
		ray||c|
		piza||ac|
		WellDone||ac|
		bod||sc|
		home||sacb|Home
		retry||sacb|Retry
		back||sacb|Back" + pause + quitPanel;

	/// <summary>
	/// Stages are built in array order. Scene2 builds four stages into one scene, and the last of
	/// them is a single row whose object carries GamePlayHandlerCity. A scene name missing from
	/// this table makes the indexer in Build throw KeyNotFoundException.
	/// </summary>
	static readonly Dictionary<string, (Type, string)[]> scenes = new Dictionary<string, (Type, string)[]> {
		{ "Main", new[] { (typeof (Main), main) } },
		{ "Scene1", new[] { (typeof (Scene1), scene1) } },
		{ "Scene2", new[] { (typeof (Scene2), pizza1), (typeof (Scene3), pizza2), (typeof (Scene4), pizza3), (typeof (GamePlayHandlerCity), "GamePlayHandlerCity||sac|") } },
		{ "Scene5", new[] { (typeof (Scene5), scene5) } }
	};

	/// <summary>
	/// Builds a scene's objects from its tables. It runs through PlayerLoop.build right after Load
	/// has cleared GameObject.all, so positions and name lookups see only this scene's objects.
	/// </summary>
	public static void Build (string sceneName) {
		// Each added script is kept with its stage list. Fields are filled only after every stage
		// exists, so a script can reference an object from a later stage.
		List<(MonoBehaviour, List<GameObject>)> scripts = new List<(MonoBehaviour, List<GameObject>)> ();
		foreach ((Type script, string table) in scenes [sceneName]) {
			List<GameObject> stage = new List<GameObject> ();
			// RemoveEmptyEntries together with TrimEntries drops the blank first line and the tab
			// indentation of each row.
			foreach (string row in table.Split ('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)) {
				// A row needs all four cells. With fewer, reading cells [2] or cells [3] throws
				// IndexOutOfRangeException.
				string[] cells = row.Split ('|');
				GameObject gameObject = new GameObject (cells [0]);
				// The parent is the latest earlier row of the same stage with that name, so a
				// parent row must come before its children. Last throws InvalidOperationException
				// when no such row exists.
				if (cells [1] != "")
					gameObject.transform.parent = stage.Last (parent => parent.name == cells [1]).transform;
				// The count already includes this object, because the constructor adds it to all.
				// So the first object sits at x = 10, the second at 20, and so on. The position
				// setter subtracts the parent's position, so world positions stay 10 apart and no
				// two 1 x 1 boxes overlap at the start.
				gameObject.transform.position = new Vector3 (10 * GameObject.all.Count, 0, 0);
				// '-' clears only this object's own flag. Its children keep theirs but count as
				// inactive through activeInHierarchy.
				gameObject.SetActive (!cells [2].Contains ('-'));
				// Every object gets all five components, each enabled only when its letter appears
				// anywhere in the cell. Show reads SpriteRenderer, tk2dButton and Animator with no
				// null check, which relies on this.
				gameObject.AddComponent<SpriteRenderer> ().enabled = cells [2].Contains ('s');
				gameObject.AddComponent<Animator> ().enabled = cells [2].Contains ('a');
				gameObject.AddComponent<BoxCollider2D> ().enabled = cells [2].Contains ('c');
				tk2dButton button = gameObject.AddComponent<tk2dButton> ();
				button.enabled = cells [2].Contains ('b');
				// The button targets its own object, so SendMessage reaches the stage script on
				// that same object.
				button.targetObject = gameObject;
				button.messageName = cells [3];
				gameObject.AddComponent<Drag> ().enabled = cells [2].Contains ('d');
				// The stage script is added last. The cast needs a MonoBehaviour type, and
				// AddComponent needs a parameterless constructor.
				scripts.Add (((MonoBehaviour)gameObject.AddComponent (script), stage));
				// The object joins its stage only after its own row is done, so a row can never
				// name itself as parent.
				stage.Add (gameObject);
			}
		}
		// Each public GameObject field gets the first object whose name matches the field's name,
		// ignoring case. The script's own stage is searched before the rest of the scene, so a
		// Scene3 field named button gets pizza2's button, not pizza1's. First throws when nothing
		// matches.
		foreach ((MonoBehaviour script, List<GameObject> stage) in scripts)
			foreach (FieldInfo field in script.GetType ().GetFields ().Where (field => field.FieldType == typeof (GameObject)))
				field.SetValue (script, stage.Concat (GameObject.all).First (gameObject => string.Equals (gameObject.name, field.Name, StringComparison.OrdinalIgnoreCase)));
	}
}
