/*
 * Drives Program.Play with scripted move lists and checks the text it prints. Moves are built from
 * fixed arrays and the generators Toppings, Oven and Screens, then concatenated into one run.
 * Lines, Shows and Lists cut the output into each show's four lines, so assertions index shows in
 * the order they were printed. Parallel runs are turned off because the engine classes keep static
 * state such as GameObject.all, Time and PlayerPrefs, which one test can leave behind for the
 * next.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Plays the game as its program does: moves in, printed lines out.
/// </summary>
public class GameTests {

	/// <summary>
	/// toPizza and toBurger start at Main. The other arrays assume a screen that is already open.
	/// </summary>
	static readonly string[] toPizza = { "tap play", "tap pizza" };
	static readonly string[] toBurger = { "tap play", "tap Next", "tap look" };
	/// <summary>
	/// Each array gives two shows: one while paused or prompting and one after leaving it. This is
	/// why the tests step screen indexes by 2.
	/// </summary>
	static readonly string[] pauseAndContinue = { "tap puse", "show", "tap con", "show" };
	static readonly string[] quitPromptDeclined = { "back", "show", "tap no", "show" };
	/// <summary>
	/// Played on pizza1 after Toppings, and its first tap button leaves that stage. It prints six
	/// shows: after that tap, after butter, after egg, after yeast and flour together, and after
	/// each wait.
	/// </summary>
	static readonly string[] dough = {
		"tap button", "show", "drag bplate onto Mainplate", "show", "drag eplate onto Mainplate", "show",
		"drag yplate onto Mainplate", "drag fplate onto Mainplate", "show", "tap button", "wait 1", "show", "wait 2", "show"
	};
	/// <summary>
	/// Six shows in all: after the stack, after each wait 4, after wait 5, after wait 3 and after
	/// wait 1. BurgerIsStackedFriedAndPacked indexes visible 0 to 5 by these.
	/// </summary>
	static readonly string[] burger = {
		"drag bun-b onto bun-b (1)", "drag chicken onto chicken (1)", "wait 3", "drag chicken-2 onto chicken-2 (1)",
		"drag onion onto onion (1)", "drag tomato1 onto tomato1 (1)", "drag chicken-pices onto chicken-pices (1)",
		"drag ing onto ing (1)", "drag egg onto egg (1)", "drag cheese onto cheese (1)", "drag bun-t onto bun-t (1)", "show",
		"tap machine", "drag oil onto oil2", "wait 4", "show", "drag chips onto oil2", "wait 4", "show", "wait 5", "show",
		"tap machine2", "wait 3", "show", "wait 1", "show"
	};

	/// <summary>
	/// Cuts and places the five toppings, with a show after the third and the fourth slice of each.
	/// </summary>
	static IEnumerable<string> Toppings () {
		// For capsicum the first cut goes onto capsicum2, so the knife visits capsicum2, cap2,
		// cap3 and cap4. Tomato visits tom1 to tom4.
		foreach ((string button, string cut, string slice) in new[] { ("cpsicum", "cap", "caps"), ("tomato1", "tom", "toms"), ("onion", "on", "ons"), ("cheese", "ch", "chs"), ("chicken", "m", "ms") }) {
			yield return "tap " + button;
			for (int i = 1; i <= 4; i++)
				yield return "drag knife onto " + (i == 1 && cut == "cap" ? "capsicum2" : cut + i);
			yield return "wait 2";
			for (int i = 1; i <= 4; i++) {
				// For example, caps1 goes onto caps1 (1). Shows at i = 3 and 4 give two per
				// topping, ten in all, so visible [2k] is topping k's third-slice show.
				yield return "drag " + slice + i + " onto " + slice + i + " (1)";
				if (i >= 3)
					yield return "show";
			}
		}
	}

	/// <summary>
	/// Bakes the pizza, with a show after the third and the fourth piece of each topping, and after
	/// the bake.
	/// </summary>
	static IEnumerable<string> Oven () {
		foreach (string move in new[] { "drag dough onto dough2", "drag rolling-pin onto dough2", "drag dough3 onto dough4", "drag sauce1 onto sauce1 (1)", "wait 4" })
			yield return move;
		// For example, i = 2 gives "drag chik (2) onto chi (2)". Shows at i = 2 and 3 give ten,
		// and the two after the bake make twelve in Oven.
		foreach ((string piece, string place) in new[] { ("chik", "chi"), ("cap1", "capsicum"), ("to1", "tomato"), ("on1", "onion"), ("ch1", "cheese") })
			for (int i = 0; i < 4; i++) {
				yield return "drag " + Numbered (piece, i) + " onto " + Numbered (place, i);
				if (i >= 2)
					yield return "show";
			}
		foreach (string move in new[] { "drag black-paper onto black-paper (1)", "wait 4", "drag red-paper onto red-paper (1)", "wait 4", "tap bandoven", "tap khulaoven", "wait 3", "show", "wait 2", "show" })
			yield return move;
	}

	static IEnumerable<string> PizzaLevel () {
		// The whole pizza level from pizza1 on: 10 + 6 + 12 = 28 shows.
		return Toppings ().Concat (dough).Concat (Oven ());
	}

	static string Numbered (string name, int number) {
		// 0 gives the bare name and n gives "name (n)", the way the scene tables number their
		// copies.
		return number == 0 ? name : name + " (" + number + ")";
	}

	static string Play (IEnumerable<string> moves) {
		StringWriter output = new StringWriter ();
		// Moves are joined with line breaks. Play reads until the input ends or Application.quit
		// is set.
		Program.Play (new StringReader (string.Join ("\n", moves)), output);
		return output.ToString ();
	}

	static string Play (params string[] moves) {
		return Play ((IEnumerable<string>)moves);
	}

	/// <summary>
	/// What each show printed after the given start of line, in order.
	/// </summary>
	static string[] Lines (string output, string start) {
		// A trailing carriage return is trimmed, so either line ending works. For example, "scene
		// Scene1, timeScale 1" with start "scene " gives "Scene1, timeScale 1".
		return output.Split ('\n').Select (line => line.TrimEnd ('\r')).Where (line => line.StartsWith (start)).Select (line => line.Substring (start.Length)).ToArray ();
	}

	/// <summary>
	/// Each show's four lines as one text.
	/// </summary>
	static string[] Shows (string output) {
		string[] lines = output.Split ('\n').Select (line => line.TrimEnd ('\r')).ToArray ();
		// A show is its "scene " line plus the next three lines, joined so that two shows compare
		// as one string.
		return lines.Select ((line, i) => line.StartsWith ("scene ") ? string.Join ("\n", lines.Skip (i).Take (4)) : null).Where (show => show != null).ToArray ();
	}

	/// <summary>
	/// The names that each show listed under visible, buttons or animated.
	/// </summary>
	static string[][] Lists (string output, string heading) {
		// An empty list gives one empty string rather than no entries.
		return Lines (output, heading + ": ").Select (line => line.Split (", ")).ToArray ();
	}

	[Fact]
	public void PlayShowsAnInterstitialThenOpensTheLevelMenu () {
		string output = Play ("tap play", "show");
		Assert.StartsWith ("ConsoliAds: initialize", output);
		// The interstitial log must appear no later than the banner log.
		Assert.InRange (output.IndexOf ("ConsoliAds: interstitial"), 0, output.IndexOf ("ConsoliAds: banner"));
		Assert.Equal (new[] { "Scene1, timeScale 1" }, Lines (output, "scene "));
	}

	/// <summary>
	/// The way to each screen and stage from the one before, without shows, and a name that only
	/// that screen or stage shows.
	/// </summary>
	static IEnumerable<(IEnumerable<string>, string)> Screens () {
		yield return (new string[0], "play");
		yield return (new[] { "tap play" }, "Next");
		yield return (new[] { "tap Next", "tap look" }, "bun-b");
		// back leaves Scene5 for Scene1, and then pizza opens Scene2.
		yield return (new[] { "tap back", "tap pizza" }, "pizza1");
		yield return (Toppings ().Append ("tap button").Where (move => move != "show"), "pizza2");
		// The first dough move is skipped because the previous entry already ended with tap
		// button.
		yield return (dough.Skip (1).Where (move => move != "show"), "pizza3");
	}

	[Fact]
	public void QuitPromptFreezesTimeOnEveryScreenAndYesQuits () {
		// Six screens with two shows each make 12. The final show after tap yes is never printed,
		// because Play stops reading once Application.quit is set, so the count of 12 checks that
		// too.
		string output = Play (Screens ().SelectMany (screen => screen.Item1.Concat (quitPromptDeclined)).Concat (new[] { "back", "tap yes", "show" }));
		string[] scenes = Lines (output, "scene ");
		string[][] visible = Lists (output, "visible");
		Assert.Equal (12, scenes.Length);
		// Screen k's shows sit at 2k with the prompt open and at 2k + 1 after tapping no.
		foreach ((string marker, int i) in Screens ().Select ((screen, i) => (screen.Item2, 2 * i))) {
			Assert.EndsWith ("timeScale 0", scenes [i]);
			// Every name in the given set must appear among the listed ones.
			Assert.Subset (visible [i].ToHashSet (), new HashSet<string> { marker, "QuitPanel", "yes", "no" });
			Assert.Subset (Lists (output, "buttons") [i].ToHashSet (), new HashSet<string> { "yes", "no" });
			Assert.EndsWith ("timeScale 1", scenes [i + 1]);
			Assert.Contains (marker, visible [i + 1]);
			Assert.DoesNotContain ("QuitPanel", visible [i + 1]);
		}
	}

	[Fact]
	public void LevelMenuFlipsBetweenPizzaAndBurger () {
		string output = Play ("tap play", "tap Next", "show", "tap pizza", "show", "tap Previous", "show", "tap pizza", "show");
		string[][] visible = Lists (output, "visible");
		string[][] buttons = Lists (output, "buttons");
		Assert.Subset (visible [0].ToHashSet (), new HashSet<string> { "Burger", "look" });
		Assert.Contains ("look", buttons [0]);
		Assert.DoesNotContain ("pizza", visible [0].Concat (buttons [0]));
		// Tapping pizza while the burger page is showing changes nothing.
		Assert.Equal (visible [0], visible [1]);
		Assert.Contains ("pizza", visible [2]);
		Assert.Contains ("pizza", buttons [2]);
		Assert.DoesNotContain ("look", visible [2].Concat (buttons [2]));
		// Tapping pizza on the pizza page opens Scene2.
		Assert.Equal (new[] { "Scene1", "Scene1", "Scene1", "Scene2" }, Lines (output, "scene ").Select (scene => scene.Split (',') [0]));
		Assert.Equal ("Scene5, timeScale 1", Lines (Play ("tap play", "tap Next", "tap look", "show"), "scene ") [0]);
	}

	[Fact]
	public void PauseAndContinueInEveryLevelStage () {
		// Main is skipped, so five screens give 10 shows.
		string output = Play (Screens ().Skip (1).SelectMany (screen => screen.Item1.Concat (pauseAndContinue)));
		string[] scenes = Lines (output, "scene ");
		string[][] visible = Lists (output, "visible");
		string[][] buttons = Lists (output, "buttons");
		Assert.Equal (10, scenes.Length);
		foreach ((string marker, int i) in Screens ().Skip (1).Select ((screen, i) => (screen.Item2, 2 * i))) {
			Assert.EndsWith ("timeScale 0", scenes [i]);
			Assert.Subset (visible [i].ToHashSet (), new HashSet<string> { marker, "con", "black" });
			Assert.DoesNotContain ("puse", visible [i].Concat (buttons [i]));
			Assert.Contains ("con", buttons [i]);
			Assert.EndsWith ("timeScale 1", scenes [i + 1]);
			Assert.Contains ("puse", visible [i + 1]);
			Assert.Contains ("puse", buttons [i + 1]);
			Assert.DoesNotContain ("con", visible [i + 1].Concat (buttons [i + 1]));
			Assert.DoesNotContain ("black", visible [i + 1]);
		}
	}

	[Fact]
	public void ToppingsAreCutSlidAndPlacedUntilTheFinishButton () {
		string output = Play (toPizza.Concat (Toppings ()));
		string[][] visible = Lists (output, "visible");
		// The even shows are each topping's third-slice show, in order, and the last name ending
		// in "3 (1)" must be that topping's.
		Assert.Equal (new[] { "caps3 (1)", "toms3 (1)", "ons3 (1)", "chs3 (1)", "ms3 (1)" }, visible.Where ((list, i) => i % 2 == 0).Select (list => list.Last (name => name.EndsWith ("3 (1)"))));
		Assert.Subset (visible [1].ToHashSet (), new HashSet<string> { "caps1 (1)", "caps4 (1)", "tomato1" });
		Assert.Contains ("tomato1", Lists (output, "buttons") [1]);
		// visible [8] and visible [9] are chicken's two shows, and only the last one lists the
		// button.
		Assert.DoesNotContain ("button", visible [8]);
		Assert.Contains ("button", visible [9]);
		Assert.Contains ("button", Lists (output, "buttons") [9]);
		// Find reads the scene that is still loaded after Play returns. The positions are compared
		// exactly.
		Assert.Equal (new Vector3 (2.086f, -0.656f, 0f), GameObject.Find ("p1").transform.localPosition);
		Assert.Equal (new Vector3 (3.849f, -1.797f, 0f), GameObject.Find ("p5").transform.localPosition);
	}

	[Fact]
	public void DoughIsMixedPouredAndSentToTheOven () {
		string output = Play (toPizza.Concat (Toppings ()).Concat (dough));
		// TakeLast (6) keeps only dough's shows; Toppings' ten come before them.
		string[][] visible = Lists (output, "visible").TakeLast (6).ToArray ();
		Assert.Contains ("pizza2", visible [0]);
		Assert.DoesNotContain ("yplate", visible [1]);
		Assert.Subset (visible [2].ToHashSet (), new HashSet<string> { "yplate", "fplate", "yboard", "fboard" });
		Assert.Contains ("skelton (1)", visible [3]);
		// [^3] is the show after the yeast and flour drags, and [^2] the one after wait 1.
		Assert.Contains ("button", Lists (output, "buttons") [^3]);
		Assert.Contains ("better", Lists (output, "animated") [^2]);
		Assert.Contains ("pizza3", visible [5]);
		Assert.DoesNotContain ("pizza2", visible [5]);
		// Split gives one more piece than there are matches, so this counts exactly two
		// interstitial logs.
		Assert.Equal (2, output.Split ("ConsoliAds: interstitial").Length - 1);
	}

	[Fact]
	public void PizzaIsToppedWrappedBakedAndSaved () {
		string output = Play (toPizza.Concat (PizzaLevel ()).Concat (new[] { "tap back", "show" }));
		// TakeLast (13) keeps Oven's twelve shows plus the show after tap back.
		string[][] visible = Lists (output, "visible").TakeLast (13).ToArray ();
		string[] plates = { "Plate1", "plate5", "plate3", "plate2", "plate4", "black-paper" };
		// Topping k's shows sit at 2k and 2k + 1. At the first its plate is listed and the next
		// plate is not; at the second it is the other way round. black-paper follows the last
		// plate.
		for (int i = 0; i < 5; i++) {
			Assert.Contains (plates [i], visible [2 * i]);
			Assert.DoesNotContain (plates [i + 1], visible [2 * i]);
			Assert.Contains (plates [i + 1], visible [2 * i + 1]);
			Assert.DoesNotContain (plates [i], visible [2 * i + 1]);
		}
		Assert.Subset (visible [10].ToHashSet (), new HashSet<string> { "ray", "piza", "black", "WellDone" });
		// [^3] is the show after wait 3, [^2] the one after wait 2, and the last is in Scene1.
		Assert.DoesNotContain ("bod", Lists (output, "animated") [^3]);
		Assert.Contains ("bod", Lists (output, "animated") [^2]);
		Assert.Contains ("Level complete: 1", output);
		Assert.Equal (1, PlayerPrefs.GetInt ("LevelComplete"));
		Assert.StartsWith ("Scene1", Lines (output, "scene ") [^1]);
	}

	[Fact]
	public void BurgerIsStackedFriedAndPacked () {
		// Six burger shows, then retry and home, make eight scene lines.
		string output = Play (toBurger.Concat (burger).Concat (new[] { "tap retry", "show", "tap home", "show" }));
		string[][] visible = Lists (output, "visible");
		Assert.Subset (visible [0].ToHashSet (), new HashSet<string> { "bun-b (1)", "chicken-2 (1)", "egg (1)", "bun-t (1)" });
		Assert.Contains ("machine", Lists (output, "buttons") [0]);
		Assert.Contains ("chips", visible [1]);
		Assert.Subset (visible [2].ToHashSet (), new HashSet<string> { "clock", "1", "2", "3", "4" });
		Assert.Contains ("machine2", visible [3]);
		Assert.Contains ("machine2", Lists (output, "buttons") [3]);
		Assert.DoesNotContain ("machine", visible [3]);
		Assert.Subset (visible [4].ToHashSet (), new HashSet<string> { "ray", "piza", "black", "WellDone" });
		Assert.Contains ("bod", Lists (output, "animated") [5]);
		// Show 6, after retry, has bun-b back and bun-b (1) hidden.
		Assert.Contains ("bun-b", visible [6]);
		Assert.DoesNotContain ("bun-b (1)", visible [6]);
		Assert.Equal (new[] { "Scene5", "Scene5", "Scene5", "Scene5", "Scene5", "Scene5", "Scene5", "Main" }, Lines (output, "scene ").Select (scene => scene.Split (',') [0]));
		Assert.StartsWith ("Scene1", Lines (Play (toBurger.Concat (new[] { "tap back", "show" })), "scene ") [0]);
	}

	[Fact]
	public void PizzaLevelPlaysAgainAfterRetryOrThroughTheMenu () {
		foreach (string[] again in new[] { new[] { "tap retry" }, new[] { "tap home", "tap play", "tap pizza" } }) {
			// Both plays of the level start from the same pizza1 state, so the first half of the
			// shows must equal the second, show for show.
			string output = Play (toPizza.Concat (PizzaLevel ()).Concat (again).Concat (PizzaLevel ()));
			string[] shows = Shows (output);
			Assert.Equal (shows.Take (shows.Length / 2), shows.Skip (shows.Length / 2));
			Assert.Contains ("WellDone", Lists (output, "visible") [^1]);
		}
	}

	[Fact]
	public void RefusedMovesChangeNothing () {
		string[] refused = {
			"tap tomato1", "drag knife onto capsicum2", "tap cpsicum", "drag knife onto capsicum2", "drag caps1 onto caps1 (1)",
			"drag toms1 onto toms1 (1)", "tap button"
		};
		// Eight shows bracket seven moves. Shows 0 to 2 prove the two moves before tap cpsicum
		// were refused, and shows 4 to 7 prove the slides and the finish tap were refused after a
		// single cut. Show 3, after the tap, is not compared.
		string output = Play (toPizza.Concat (refused.SelectMany (move => new[] { "show", move })).Append ("show"));
		string[] shows = Shows (output);
		Assert.Equal (Enumerable.Repeat (shows [0], 3), shows.Take (3));
		Assert.Equal (Enumerable.Repeat (shows [4], 4), shows.Skip (4));
		string[] early = { "tap button", "drag yplate onto Mainplate" };
		// The last three shows bracket two moves made early on pizza2, and all three must be
		// equal.
		output = Play (toPizza.Concat (Toppings ()).Append ("tap button").Concat (early.SelectMany (move => new[] { "show", move })).Append ("show"));
		shows = Shows (output).TakeLast (3).ToArray ();
		Assert.Equal (Enumerable.Repeat (shows [0], 3), shows);
		string[] locked = { "tap machine", "drag onion onto onion (1)", "drag chicken onto chicken (1)" };
		// Four equal shows bracket three Scene5 moves made before anything is stacked.
		output = Play (toBurger.Concat (locked.SelectMany (move => new[] { "show", move })).Append ("show"));
		shows = Shows (output);
		Assert.Equal (Enumerable.Repeat (shows [0], 4), shows);
	}

	[Fact]
	public void TimedStepsWaitWhileTimeIsFrozen () {
		foreach (string[] freeze in new[] { new[] { "tap puse", "wait 3", "show", "tap con" }, new[] { "back", "wait 3", "show", "tap no" } }) {
			// With timeScale 0, Frame adds nothing to Time.now, so a coroutine's resume time is
			// not reached during the frozen wait 3. Only the wait after resuming reveals
			// chicken-2.
			string output = Play (toBurger.Concat (new[] { "drag bun-b onto bun-b (1)", "drag chicken onto chicken (1)" }).Concat (freeze).Concat (new[] { "wait 3", "show" }));
			Assert.DoesNotContain ("chicken-2", Lists (output, "visible") [0]);
			Assert.Contains ("chicken-2", Lists (output, "visible") [1]);
		}
	}

	[Fact]
	public void UnknownMovesAndNamesAreReportedAndPlayGoesOn () {
		// Both problems are reported in the output, and play still reaches Scene1.
		string output = Play ("dance", "tap nobody", "tap play", "show");
		Assert.Contains ("unknown move: dance", output);
		Assert.Contains ("no object named nobody", output);
		Assert.StartsWith ("Scene1", Lines (output, "scene ") [0]);
	}
}
