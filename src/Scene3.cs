/*
 * Runs one ingredient-mixing stage of a pizza scene. When the object named Mainplate is touched by
 * one of four named plates, it hides that ingredient, shows its animated copy on the main plate
 * and briefly shows the plate sprite. A static delivery count drives Update, which reveals yeast
 * and flour after two deliveries and enables the next button after four. Play then chains timed
 * coroutines that animate the pipe and swap the pizza2 stage for pizza3. Pause, Con, the Escape
 * key and nobtn all work through Time.timeScale, which the waiting coroutines depend on.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using Stores.Scripts.Utility;

public class Scene3 : MonoBehaviour {

	public GameObject Butter;
	public GameObject Flour;
	public GameObject Yeast;
	public GameObject Egg;
	/// <summary>
	/// Holds only the most recently started coroutine; assigning a new one does not stop earlier
	/// ones, so overlapping Wait1 timers each run to the end.
	/// </summary>
	IEnumerator coroutine;
	public GameObject QuitPanel;
	public GameObject pizza2;
	public GameObject pizza3;
	/// <summary>
	/// Static, so the count is shared by every Scene3 instance; only the Mainplate instance ever
	/// raises it, and it starts again from zero when the pizza2 stage starts.
	/// </summary>
	private static int count = 0;
	
	void Start () {
		ConsoliAds.Instance.ShowBanner(0);
		if (gameObject.name == "pizza2") count = 0;
	}

	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			// Freezing time also stops the scaled-time coroutines until nobtn or Con sets the scale
			// back to 1.
			Time.timeScale = 0;
			QuitPanel.SetActive (true);
		}
		// Nothing guards this block, so it runs every frame while count stays at 2, setting the
		// same objects active and visible again.
		if (count == 2) {
			Yeast.SetActive(true);
			Flour.SetActive(true);
			GameObject.Find ("yboard").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find ("fboard").GetComponent<SpriteRenderer>().enabled = true;
		}

		if (count == 4) {
			GameObject.Find ("skelton (1)").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find ("button").GetComponent<tk2dButton>().enabled = true;
			
			// Moving count to 5 keeps this block from running again on later frames.
			count = count + 1;
		}
	}

	
	void OnTriggerEnter2D(Collider2D Col) {
		
		// Every check also requires this object to be Mainplate, so Scene3 instances on other
		// objects ignore these collisions and never raise count.
		if (Col.gameObject.name == "bplate"&&gameObject.name == "Mainplate") {
			count = count + 1;
			Butter.SetActive(false);
			GameObject.Find ("boardb").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find ("Mainplate").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find ("Mbutter").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find ("Mbutter").GetComponent<Animator>().enabled = true;
			GameObject.Find ("butterslice").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find ("skelton").GetComponent<SpriteRenderer>().enabled = false;
			// Wait1 hides the Mainplate sprite 1.2 scaled seconds later, so the plate shows only
			// briefly after each delivery.
			coroutine = Wait1 (1.2f);
			StartCoroutine (coroutine);
			
		}
		if (Col.gameObject.name == "eplate"&&gameObject.name == "Mainplate") {
			count = count + 1;
			Egg.SetActive(false);
			GameObject.Find ("eboard").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find ("Mainplate").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find ("Megg").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find ("Megg").GetComponent<Animator>().enabled = true;
			GameObject.Find ("skelton").GetComponent<SpriteRenderer>().enabled = false;
			coroutine = Wait1 (1.2f);
			StartCoroutine (coroutine);

			
		}
		// Unlike the butter and egg branches, the yeast and flour branches leave the skelton
		// sprite as it is.
		if (Col.gameObject.name == "yplate"&&gameObject.name == "Mainplate") {
			count = count + 1;
			Yeast.SetActive(false);
			GameObject.Find ("yboard").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find ("Mainplate").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find ("Myeast").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find ("Myeast").GetComponent<Animator>().enabled = true;
			coroutine = Wait1 (1.2f);
			StartCoroutine (coroutine);

			
		}
		if (Col.gameObject.name == "fplate"&&gameObject.name == "Mainplate") {
			count = count + 1;
			Flour.SetActive(false);
			GameObject.Find ("fboard").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find ("Mainplate").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find ("Mflour").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find ("Mflour").GetComponent<Animator>().enabled = true;
			coroutine = Wait1 (1.2f);
			StartCoroutine (coroutine);
			
		}
		
		
	}
	/// <summary>
	/// WaitForSeconds counts scaled time, so while timeScale is 0 the Mainplate sprite stays
	/// visible.
	/// </summary>
	IEnumerator Wait1(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		GameObject.Find ("Mainplate").GetComponent<SpriteRenderer>().enabled = false;

	}
	IEnumerator Wait2(float waitTime) {
		yield return new WaitForSeconds(waitTime);
	   	GameObject.Find("better").GetComponent<Animator>().enabled = true;
	}
	
	IEnumerator Wait3(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		ConsoliAds.Instance.ShowInterstitial(0);
		pizza2.SetActive(false);
		pizza3.SetActive(true);
	}
	/// <summary>
	/// Timeline: the pipe animator starts at 0 s, the better animator at 1 s, and the interstitial
	/// and pizza swap happen at 2.2 s. Both timers start together, so Wait3's delay counts from
	/// this call, not from the end of Wait2.
	/// </summary>
	void Play()
	{
		GameObject.Find ("pipe").GetComponent<Animator> ().enabled = true;
		coroutine = Wait2 (1f);
		StartCoroutine (coroutine);
		coroutine = Wait3 (2.2f);
		StartCoroutine (coroutine);
		GameObject.Find ("skelton (1)").GetComponent<SpriteRenderer>().enabled = false;
	}
	/// <summary>
	/// The con button's enabled state set here is what nobtn later reads to tell that the game was
	/// paused.
	/// </summary>
	void Pause()
	{
		Time.timeScale = 0;
		GameObject.Find ("con").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find ("con").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("puse").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find ("puse").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("black").GetComponent<SpriteRenderer>().enabled = true;
	}
	void Con()
	{
		Time.timeScale = 1;
		GameObject.Find ("con").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find ("con").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("puse").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find ("puse").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("black").GetComponent<SpriteRenderer>().enabled = false;
	}
	public void quitbtn()
	{
		Application.Quit();
	}
	
	public void nobtn()
	{
		QuitPanel.SetActive (false);
		// Example: after Pause, pressing Escape and then No keeps timeScale at 0 because con is
		// still enabled. Without a prior Pause, timeScale goes back to 1.
		Time.timeScale = GameObject.Find ("con").GetComponent<tk2dButton>().enabled ? 0 : 1;
	}
	
}
