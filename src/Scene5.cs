/*
 * Runs one scene as a fixed chain of drop steps: OnTriggerEnter2D compares the names of the two
 * colliding objects and, on a match, hides the moved piece, shows its placed copy and switches on
 * the Animator and collider of the next piece, so each step opens only the one after it. Timed
 * follow-ups run as coroutines, and parameterless handlers such as Machine, Machine2, Pause and
 * Con carry the flow between stages. Objects are hidden by turning off their SpriteRenderer or
 * collider rather than deactivating them, because GameObject.Find only returns active objects and
 * every step looks its targets up by name. Time.timeScale doubles as the shared pause flag for
 * Escape, Pause, Con and nobtn.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class Scene5 : MonoBehaviour {

	/// <summary>
	/// Holds only the most recently started coroutine; each assignment replaces the handle, but the
	/// earlier coroutines keep running because StartCoroutine already owns them.
	/// </summary>
	private IEnumerator coroutine;
	/// <summary>
	/// Public so they can be assigned in the Inspector; these two are toggled with SetActive,
	/// unlike the rest of the scene, which is reached through GameObject.Find.
	/// </summary>
	public GameObject canvas,QuitPanel;

	void Start()
	{
		ConsoliAds.Instance.ShowBanner(0);
	}

	// Update is called once per frame
	void Update ()
	{
		// Escape freezes scaled time, so every pending WaitForSeconds below also stops until nobtn
		// or Con sets timeScale back to 1.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Time.timeScale=0;
			QuitPanel.SetActive (true);
		}
	}

	/// <summary>
	/// Each branch needs both names to match: the name of the object that entered and the name of
	/// the object this component sits on, so the same script can be attached to several objects and
	/// each reacts only to its own pairing.
	/// </summary>
	void OnTriggerEnter2D(Collider2D Col)
	{
		//First Burger Layer
		if (Col.gameObject.name == "bun-b (1)" && (gameObject.name=="bun-b")) 
		{
			// Swaps which of the two skelton sprites is visible; Wait1 swaps them back after the
			// chicken step.
			GameObject.Find ("skelton (1)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("skelton").GetComponent<SpriteRenderer> ().enabled = false;

			// For First Layer disable bun b and enable bun b(1)//
			GameObject.Find ("bun-b (1)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("bun-b").GetComponent<SpriteRenderer> ().enabled = false;
			// Turning off this collider stops the same contact from firing the branch again.
			GameObject.Find ("bun-b").GetComponent<BoxCollider2D> ().enabled = false;

			//For Second Layer enable chicken Piece//
			GameObject.Find ("chicken").GetComponent<Animator> ().enabled = true;
			// Drag is enabled on both chicken pieces at once, although the chicken-2 sprite is
			// only shown by Wait1, 2.5 seconds after the chicken step.
			GameObject.Find ("chicken").GetComponent<Drag> ().enabled = true;
			GameObject.Find ("chicken-2").GetComponent<Drag> ().enabled = true;
		}

		//Second Burger Layer//
		if (Col.gameObject.name == "chicken" && (gameObject.name=="chicken (1)")) 
		{
			// In this branch and the chicken-2 branch the component sits on the placed copy, not
			// on the piece being moved.
			GameObject.Find ("skelton (1)").GetComponent<SpriteRenderer> ().enabled = false;

			// For second third Layer Diable chicken piece and enable chicken(1)//
			Debug.Log ("aaa");
			GameObject.Find ("chicken (1)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("chicken (1)").GetComponent<BoxCollider2D> ().enabled = false;
			GameObject.Find ("chicken").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("chicken").GetComponent<BoxCollider2D> ().enabled = false;

			//For Third Layer enable chicken-2 peice//
			coroutine = Wait1 (2.50f);
			StartCoroutine (coroutine);


		}

		//Onion Layer//
		if (Col.gameObject.name == "chicken-2" && (gameObject.name == "chicken-2 (1)")) 
		{
			Debug.Log ("aaa");


			GameObject.Find ("chicken-2 (1)").GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find ("chicken-2").GetComponent<SpriteRenderer>().enabled=false;
			GameObject.Find ("chicken-2").GetComponent<BoxCollider2D>().enabled=false;

			// From here on, each branch enables the next piece in this order: onion, tomato1,
			// chicken-pices, ing, egg, cheese, bun-t.
			GameObject.Find("onion").GetComponent<Animator>().enabled=true;
			GameObject.Find("onion").GetComponent<BoxCollider2D>().enabled=true;
			GameObject.Find("skelton").GetComponent<SpriteRenderer> ().enabled = false;


		}
		// Back to the usual pairing: the component is on the moved piece and the entering object
		// is its placed copy.
		if (Col.gameObject.name == "onion (1)" && (gameObject.name=="onion")) {
		Debug.Log ("aaa");

		GameObject.Find("onion (1)").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("onion").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("onion").GetComponent<BoxCollider2D>().enabled=false;

		GameObject.Find("tomato1").GetComponent<Animator>().enabled=true;
		GameObject.Find("tomato1").GetComponent<BoxCollider2D>().enabled=true;


		}

		//Tamoto Layer//
		if (Col.gameObject.name == "tomato1 (1)" && (gameObject.name=="tomato1")) {
		Debug.Log ("aaa");

		GameObject.Find("tomato1 (1)").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("tomato1").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("tomato1").GetComponent<BoxCollider2D>().enabled=false;
		GameObject.Find("chicken-pices").GetComponent<Animator>().enabled=true;
		GameObject.Find("chicken-pices").GetComponent<BoxCollider2D>().enabled=true;

		}
		//Chicken Layer//
		if (Col.gameObject.name == "chicken-pices (1)" && (gameObject.name == "chicken-pices")) {
		Debug.Log ("abbb");

		GameObject.Find("chicken-pices (1)").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("chicken-pices").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find ("chicken-pices").GetComponent<BoxCollider2D> ().enabled = false;
		GameObject.Find("ing").GetComponent<Animator>().enabled=true;
		GameObject.Find("ing").GetComponent<BoxCollider2D>().enabled=true;

		}

		//Ing Layer//
		if (Col.gameObject.name == "ing (1)" && (gameObject.name == "ing")) {
		Debug.Log ("abbb");

		GameObject.Find("ing (1)").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("ing").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("ing").GetComponent<BoxCollider2D>().enabled=false;
		GameObject.Find("egg").GetComponent<Animator>().enabled=true;
		GameObject.Find("egg").GetComponent<BoxCollider2D>().enabled=true;

		}

		//Egg Layer//
		if (Col.gameObject.name == "egg (1)" && (gameObject.name == "egg")) {
		Debug.Log ("abbb");

		GameObject.Find("egg (1)").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("egg").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("egg").GetComponent<BoxCollider2D>().enabled=false;
		GameObject.Find("cheese").GetComponent<Animator>().enabled=true;
		GameObject.Find("cheese").GetComponent<BoxCollider2D>().enabled=true;

		}

		//Cheese Layer//
		if (Col.gameObject.name == "cheese (1)" && (gameObject.name == "cheese")) {
		Debug.Log ("abbb");

		GameObject.Find("cheese (1)").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("cheese").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("cheese").GetComponent<BoxCollider2D>().enabled=false;
		GameObject.Find("bun-t").GetComponent<Animator>().enabled=true;
		GameObject.Find("bun-t").GetComponent<BoxCollider2D>().enabled=true;

		}

		//Last Burger Layout//
		if (Col.gameObject.name == "bun-t (1)" && (gameObject.name == "bun-t")) {
		Debug.Log ("abbb");

		GameObject.Find ("bun-t (1)").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("bun-t").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("bun-t").GetComponent<BoxCollider2D> ().enabled = false;
		// Enabling the machine button is what lets Machine run next; Machine turns this button off
		// again.
		GameObject.Find ("machine").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("skelton (2)").GetComponent<SpriteRenderer> ().enabled = true;

		}
      //Oil Layer//
		if (Col.gameObject.name == "oil" && (gameObject.name == "oil2")) 
		{
		// The oil and chips branches both need this component on oil2, so oil2 receives two drops
		// in turn.
		GameObject.Find("oil").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find ("oil").GetComponent<BoxCollider2D> ().enabled = false;

		GameObject.Find("oil2").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("oil-layer-1").GetComponent<Animator>().enabled=true;

		GameObject.Find ("dhakan2").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("dhakan").GetComponent<SpriteRenderer> ().enabled = false;

		GameObject.Find ("phoil").GetComponent<Animator> ().enabled = true;

		// Wait2 reveals the chips and enables their collider 4 seconds later, which is what makes
		// the chips branch below reachable.
		coroutine = Wait2 (4.000f);
		StartCoroutine (coroutine);
		}

		//chips//
		if (Col.gameObject.name == "chips" && (gameObject.name == "oil2")) 
		{
		// Hides chipy and chips and shows chips (1) in their place.
		GameObject.Find("chipy").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("chips").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("chips").GetComponent<BoxCollider2D>().enabled=false;

		GameObject.Find("chips (1)").GetComponent<SpriteRenderer>().enabled=true;

		// All three timers start in the same frame, so measured from this drop: at 2 s dhakan2
		// animates, at 3.5 s the clock appears, and at 8 s Wait hides it again, leaving the clock
		// visible for 4.5 s.
		coroutine = Wait5 (2.000f);
		StartCoroutine (coroutine);

		coroutine = Wait6 (3.500f);
		StartCoroutine (coroutine);

		coroutine = Wait (8.000f);
		StartCoroutine (coroutine);
		}

	}

	//All Coroutine//
	IEnumerator Wait1(float waitTime)
	{

		// Uses scaled time, so a pause that sets timeScale to 0 also holds this step back.
		yield return new WaitForSeconds(waitTime);
		GameObject.Find ("chicken-2").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("chicken (1)").GetComponent<SpriteRenderer> ().enabled = false;

		GameObject.Find ("skelton").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("skelton (1)").GetComponent<SpriteRenderer> ().enabled = false;


	}

	//First Clock Conveyor//
	IEnumerator Wait5(float waitTime)
	{

		yield return new WaitForSeconds(waitTime);
		// Starts the dhakan2 animation that Wait later hides along with the machine.
		GameObject.Find ("dhakan2").GetComponent<Animator> ().enabled = true;

	}
	IEnumerator Wait6(float waitTime)
	{
		
		yield return new WaitForSeconds(waitTime);
		// Shows the clock and the parts 1 to 4; part 5 only gets its Animator enabled, not its
		// renderer.
		GameObject.Find("clock").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find ("1").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("2").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("3").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("4").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find("5").GetComponent<Animator>().enabled=true;
	}
	//Second Clock Conveyor//

	IEnumerator Wait8(float waitTime)
	{

		yield return new WaitForSeconds(waitTime);
		// Started by Machine2 with 3.5 s, half a second after Wait7.
		GameObject.Find ("bod").GetComponent<Animator> ().enabled = true;

	}
	IEnumerator Wait7(float waitTime)
	{

		yield return new WaitForSeconds(waitTime);
		// Started by Machine2 with 3 s; shows the result sprites together with the black overlay
		// that Pause and Con also switch.
		GameObject.Find("ray").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find ("ray").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("piza").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("black").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("WellDone").GetComponent<SpriteRenderer> ().enabled = true;
	}

	void Home()
	{
		// Scene names must match the scenes in the build settings exactly.
		SceneManager.LoadScene ("Main");
	}
	void Retry()
	{
		// Reloading this scene restores every renderer, collider and Animator to its scene
		// default, which restarts the whole chain.
		SceneManager.LoadScene ("Scene5");
	}
	void Back()
	{
		SceneManager.LoadScene ("Scene1");
	}

	 IEnumerator Wait(float waitTime)
	{
		
		// Ends the first machine stage: hides the clock, the canvas and the first machine with its
		// parts, then enables machine2 and its lid so Machine2 can run.
		yield return new WaitForSeconds(waitTime);
		GameObject.Find("clock").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find ("1").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("2").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("3").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("4").GetComponent<SpriteRenderer> ().enabled = false;
		canvas.SetActive (false);

		GameObject.Find("chips (1)").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("machine").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find ("machine").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("dhakan2").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("phoil (1)").GetComponent<SpriteRenderer> ().enabled = false;

		GameObject.Find ("machine2").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("machine2").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("dhakan3").GetComponent<SpriteRenderer> ().enabled = true;


	
	}
    IEnumerator Wait2(float waitTime)
	{

		yield return new WaitForSeconds(waitTime);
		// Hides the oil sprites and makes the chips visible, draggable and animated, ready for the
		// drop onto oil2.
		GameObject.Find("phoil (1)").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find ("oil-layer-1").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("oil2").GetComponent<SpriteRenderer> ().enabled = false;

		GameObject.Find ("chips").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("chipy").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("chips").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("chips").GetComponent<Animator> ().enabled = true;
	}
	 IEnumerator Wait3(float waitTime)
	{

		yield return new WaitForSeconds(waitTime);
		GameObject.Find("oil-bubbles").GetComponent<SpriteRenderer>().enabled=true;
	}

	 IEnumerator Wait4(float waitTime)
	{

		yield return new WaitForSeconds(waitTime);
		GameObject.Find("fri-cchips").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find ("chips").GetComponent<SpriteRenderer> ().enabled = false;

	}

	void Machine()
	{
		// Opens the lid animation and makes the oil appear and collide, so the oil branch can
		// fire; the machine button is turned off so this runs once per stage.
		GameObject.Find ("dhakan").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("machine").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find("oil").GetComponent<BoxCollider2D>().enabled=true;
		GameObject.Find("oil").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("oil").GetComponent<Animator>().enabled=true;
		GameObject.Find("skelton (2)").GetComponent<SpriteRenderer>().enabled=false;

	}

	void Machine2()
	{
		// The lid sprite is enabled here as well as in Wait, so this step also shows it when Wait
		// has not run yet.
		GameObject.Find ("dhakan3").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("dhakan3").GetComponent<SpriteRenderer> ().enabled = true;

		GameObject.Find ("11").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("22").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("33").GetComponent<SpriteRenderer> ().enabled = true;
		// Worked timing: Wait7 fires at 3 s and Wait8 at 3.5 s after this call, both in scaled
		// time.
		coroutine = Wait7 (3.000f);
		StartCoroutine (coroutine);
		coroutine = Wait8 (3.500f);
		StartCoroutine (coroutine);
		
	}
	void Pause()
	{
		// Freezes scaled time, which also stops every pending WaitForSeconds, and swaps the pause
		// button for the con button.
		Time.timeScale = 0;
		GameObject.Find("con").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find ("con").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("puse").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("puse").GetComponent<tk2dButton> ().enabled = false;

		GameObject.Find ("black").GetComponent<SpriteRenderer> ().enabled = true;
	}
	void Con()
	{
		// Mirror of Pause: restores normal time and swaps the buttons back, and the pending waits
		// resume where they stopped.
		Time.timeScale = 1;
		GameObject.Find("con").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find ("con").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("puse").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("puse").GetComponent<tk2dButton> ().enabled = true;

		GameObject.Find ("black").GetComponent<SpriteRenderer> ().enabled = false;
	}

	public void quitbtn()
	{
		// Has no effect while running in the Unity editor; only a built player exits.
		Application.Quit ();
	}
	public void nobtn()
	{
		// This undoes the Escape handler in Update, both the panel and the freeze,
		// unless the game was paused first.
		QuitPanel.SetActive (false);
		// Example: after Pause then Escape, con is enabled, so closing the panel leaves timeScale
		// at 0 and Con is still needed; after Escape alone it returns to 1.
		Time.timeScale = GameObject.Find ("con").GetComponent<tk2dButton> ().enabled ? 0 : 1.0f;
	}
}
