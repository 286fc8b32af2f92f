/*
 * Runs a step-by-step drag-and-drop stage in which the same component sits on many scene objects.
 * Each copy reacts in OnTriggerEnter2D only when its own name and the name of the object that
 * touched it match one pair, then switches sprites, colliders and animators on or off. The topping
 * pairs raise five static counters shared by all copies, and each copy's Update moves to the next
 * plate when a counter is exactly 4. Timed coroutines finish the sauce, paper and oven steps;
 * Oven2 ends the level through GamePlayHandlerCity, and the remaining methods handle pausing,
 * quitting and loading scenes.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class Scene4 : MonoBehaviour {
	public GameObject Sauces;
	public GameObject Plate1;
	public GameObject plate2;
	public GameObject plate3;
	public GameObject plate4;
	public GameObject plate5;
	public GameObject Bigplate;
	public GameObject bigplate2;
/// <summary>
/// Holds only the most recently started coroutine. Oven2 overwrites it twice in a row, but the
/// first coroutine keeps running because StartCoroutine has already taken it.
/// </summary>
private IEnumerator coroutine;
	/// <summary>
	/// These counters are static, so they are shared by every Scene4 instance in the scene; they
	/// start again from zero when the pizza3 stage starts.
	/// </summary>
	static int chi = 0;
	/// <summary>
	/// Increments by pair: chi for each chik piece and the first capsicum, cp for each capsicum and
	/// the first tomato, to for each tomato and the first onion, on for each onion and the first
	/// cheese, ch for each cheese and both paper steps.
	/// </summary>
	static int on =0;
	static int to=0;
	static int ch=0;
	static int cp=0;
	/// <summary>
	/// Shown by the Escape key in Update and hidden again by nobtn.
	/// </summary>
	public GameObject QuitPanel;
	void Start () {
	// Runs in every copy's Start, so this banner call repeats once for each object carrying the
	// component.
	ConsoliAds.Instance.ShowBanner (0);
	if(gameObject.name=="pizza3") chi = on = to = ch = cp = 0;
	}
	
	void Update () {
		// Escape freezes time and opens the quit panel; nobtn decides which timeScale to restore.
		if (Input.GetKeyDown (KeyCode.Escape))
		{
			Time.timeScale=0f;
			QuitPanel.SetActive(true);
		}
		// The branches fire on exactly 4, every frame, in every copy. The first piece of the next
		// ingredient lifts the previous counter past 4 and stops its branch: four chik pieces make
		// chi 4 and swap Plate1 for plate5, then the first capsicum makes chi 5.
		if(chi==4)
		{ 
		Plate1.SetActive(false);
		plate5.SetActive(true);
		}
		if(cp==4)
		{
		plate5.SetActive(false);
		plate3.SetActive(true);
		}
		if(to==4)
		{
		plate3.SetActive(false);
		plate2.SetActive(true);
		}
		if(on==4)
		{
		plate2.SetActive(false);
		plate4.SetActive(true);
		}
		// Looks black-paper up by name each frame while ch is 4. The black-paper pair then raises
		// ch to 5, which ends this branch.
		if(ch==4)
		{
			plate4.SetActive(false);
			GameObject.Find("black-paper").GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find("black-paper").GetComponent<BoxCollider2D>().enabled=true;
			
		}
	
	}
void OnTriggerEnter2D(Collider2D Col)
	{
		
	// Fires only on the copy named dough2. It hides the starting dough, board and plate sprites
	// and reveals dough2 and the rolling pin, whose collider it also turns on so the next pair can
	// fire.
	if(Col.gameObject.name=="dough" && gameObject.name=="dough2")
		{
		GameObject.Find ("skelton").GetComponent<SpriteRenderer>().enabled=false;	
		GameObject.Find ("dough").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find ("dough").GetComponent<BoxCollider2D>().enabled=false;
		GameObject.Find ("dplate").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("dboard").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find ("dough2").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("rolling-pin").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("rolling-pin").GetComponent<BoxCollider2D>().enabled=true;
		}
	// Turning off dough2's collider means this pair cannot fire again. The rolling pin's animator
	// stops here, and dough3's animator takes over.
	if(Col.gameObject.name=="rolling-pin" && gameObject.name=="dough2")
		{
		GameObject.Find("dough3").GetComponent<BoxCollider2D>().enabled=true;
		GameObject.Find("dough3").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find ("dough2").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find ("dough2").GetComponent<BoxCollider2D>().enabled=false;
		GameObject.Find ("bigplate").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("rolling-pin").GetComponent<Animator>().enabled=false;
		GameObject.Find("dough3").GetComponent<Animator>().enabled=true;
		}
	// Clears the rolling tools and starts the bigplate animation. It also opens the sauce step by
	// activating Sauces and turning on both sauce colliders.
	if(Col.gameObject.name=="dough3" && gameObject.name=="dough4")
		{
		GameObject.Find("dough4").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("dough3").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find ("dough3").GetComponent<BoxCollider2D>().enabled=false;
		GameObject.Find ("rolling-pin").GetComponent<BoxCollider2D>().enabled=false;
		GameObject.Find ("rolling-pin").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("wood-plate").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find ("bigplate").GetComponent<Animator>().enabled=true;
		// Sauces is activated before the two lookups below. GameObject.Find skips inactive
		// objects, so either sauce object under Sauces would not be found in the other order.
		Sauces.SetActive(true);
		GameObject.Find("sauce1").GetComponent<BoxCollider2D>().enabled=true;
		GameObject.Find("sauce1 (1)").GetComponent<BoxCollider2D>().enabled=true;
		}
	// Hides sauce1 and starts the sauce1 (1) animation. Wait1 finishes the step 3.2 seconds later.
	if(Col.gameObject.name=="sauce1 (1)" && gameObject.name=="sauce1")
		{
		GameObject.Find ("sauce1").GetComponent<BoxCollider2D>().enabled=false;
		GameObject.Find("sauce1").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("sauce1 (1)").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find ("sauce1 (1)").GetComponent<Animator>().enabled=true;
		coroutine = Wait1(3.2f);
		StartCoroutine(coroutine);	
		}
	// In each chik pair the touching piece is hidden and this target is shown. Turning off the
	// piece's collider right after the increment keeps one piece from counting twice.
	if(Col.gameObject.name=="chik" && gameObject.name=="chi")
		{
		chi++;
		GameObject.Find("chi").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("chik").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("chik").GetComponent<BoxCollider2D>().enabled=false;
		}
	if(Col.gameObject.name=="chik (1)" && gameObject.name=="chi (1)")
		{
		chi++;
		GameObject.Find("chi (1)").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("chik (1)").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("chik (1)").GetComponent<BoxCollider2D>().enabled=false;
		}
	if(Col.gameObject.name=="chik (2)" && gameObject.name=="chi (2)")
		{
		chi++;
		GameObject.Find("chi (2)").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("chik (2)").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("chik (2)").GetComponent<BoxCollider2D>().enabled=false;
		}
	if(Col.gameObject.name=="chik (3)" && gameObject.name=="chi (3)")
		{
		chi++;
		GameObject.Find("chi (3)").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("chik (3)").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("chik (3)").GetComponent<BoxCollider2D>().enabled=false;
		}
		// For onion, tomato, cheese and capsicum the roles are reversed: the touching object is
		// shown and this copy is hidden and loses its collider.
		if(Col.gameObject.name=="onion" && gameObject.name=="on1")
		{
		to++;
		on++;
		GameObject.Find("onion").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("on1").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("on1").GetComponent<BoxCollider2D>().enabled=false;
		}
		if(Col.gameObject.name=="onion (1)" && gameObject.name=="on1 (1)")
		{ 
		on++;
		GameObject.Find("onion (1)").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("on1 (1)").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("on1 (1)").GetComponent<BoxCollider2D>().enabled=false;
		}
		if(Col.gameObject.name=="onion (2)" && gameObject.name=="on1 (2)")
		{
		on++;
		GameObject.Find("onion (2)").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("on1 (2)").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("on1 (2)").GetComponent<BoxCollider2D>().enabled=false;
		}
		if(Col.gameObject.name=="onion (3)" && gameObject.name=="on1 (3)")
		{
		on++;
		GameObject.Find("onion (3)").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("on1 (3)").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("on1 (3)").GetComponent<BoxCollider2D>().enabled=false;
		}
		if(Col.gameObject.name=="tomato" && gameObject.name=="to1")
		{
		to++;
		cp++;
		GameObject.Find("tomato").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("to1").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("to1").GetComponent<BoxCollider2D>().enabled=false;
		}
		if(Col.gameObject.name=="tomato (1)" && gameObject.name=="to1 (1)")
		{
		to++;
		GameObject.Find("tomato (1)").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("to1 (1)").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("to1 (1)").GetComponent<BoxCollider2D>().enabled=false;
		}
		if(Col.gameObject.name=="tomato (2)" && gameObject.name=="to1 (2)")
		{
		to++;
		GameObject.Find("tomato (2)").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("to1 (2)").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("to1 (2)").GetComponent<BoxCollider2D>().enabled=false;
		}
		if(Col.gameObject.name=="tomato (3)" && gameObject.name=="to1 (3)")
		{
		to++;
		GameObject.Find("tomato (3)").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("to1 (3)").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("to1 (3)").GetComponent<BoxCollider2D>().enabled=false;
		}
		if(Col.gameObject.name=="cheese" && gameObject.name=="ch1")
		{
		on++;
		ch++;
		GameObject.Find("cheese").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("ch1").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("ch1").GetComponent<BoxCollider2D>().enabled=false;
		}
		if(Col.gameObject.name=="cheese (1)" && gameObject.name=="ch1 (1)")
		{
		ch++;
		GameObject.Find("cheese (1)").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("ch1 (1)").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("ch1 (1)").GetComponent<BoxCollider2D>().enabled=false;
		}
		if(Col.gameObject.name=="cheese (2)" && gameObject.name=="ch1 (2)")
		{
		ch++;
		GameObject.Find("cheese (2)").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("ch1 (2)").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("ch1 (2)").GetComponent<BoxCollider2D>().enabled=false;
		}
		if(Col.gameObject.name=="cheese (3)" && gameObject.name=="ch1 (3)")
		{
		ch++;
		GameObject.Find("cheese (3)").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("ch1 (3)").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("ch1 (3)").GetComponent<BoxCollider2D>().enabled=false;
		}
		if(Col.gameObject.name=="capsicum" && gameObject.name=="cap1")
		{
		chi++;
		cp++;
		GameObject.Find("capsicum").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("cap1").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("cap1").GetComponent<BoxCollider2D>().enabled=false;
		}
		if(Col.gameObject.name=="capsicum (1)" && gameObject.name=="cap1 (1)")
		{
		cp++;
		GameObject.Find("capsicum (1)").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("cap1 (1)").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("cap1 (1)").GetComponent<BoxCollider2D>().enabled=false;
		}
		if(Col.gameObject.name=="capsicum (2)" && gameObject.name=="cap1 (2)")
		{
		cp++;
		GameObject.Find("capsicum (2)").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("cap1 (2)").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("cap1 (2)").GetComponent<BoxCollider2D>().enabled=false;
		}
		if(Col.gameObject.name=="capsicum (3)" && gameObject.name=="cap1 (3)")
		{
		cp++;
		GameObject.Find("capsicum (3)").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("cap1 (3)").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("cap1 (3)").GetComponent<BoxCollider2D>().enabled=false;
		}
		// The black-paper pair raises ch from 4 to 5, which stops the ch==4 branch in Update.
		// Wait2 reveals the red paper 3.5 seconds later.
		if(Col.gameObject.name=="black-paper (1)" && gameObject.name=="black-paper")
		{
		ch++;
		GameObject.Find("black-paper (1)").GetComponent<Animator>().enabled=true;
		GameObject.Find("black-paper (1)").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("black-paper").GetComponent<SpriteRenderer>().enabled=false;
		coroutine = Wait2(3.5f);
		StartCoroutine(coroutine);
		}
		// Raises ch again, to 6. Wait3 then starts the closed-oven animation.
		if(Col.gameObject.name=="red-paper (1)" && gameObject.name=="red-paper")
		{
		ch++;
		GameObject.Find("red-paper (1)").GetComponent<Animator>().enabled=true;
		GameObject.Find("red-paper (1)").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("red-paper").GetComponent<SpriteRenderer>().enabled=false;
		coroutine = Wait3(3.5f);
		StartCoroutine(coroutine);
		}
	}
	/// <summary>
	/// WaitForSeconds counts scaled time, so a pause with timeScale 0 also holds back this and
	/// every other Wait coroutine. Activating Plate1 here starts the chik stage, and the chi branch
	/// in Update later turns Plate1 off.
	/// </summary>
	IEnumerator Wait1(float waitTime) {
		 yield return new WaitForSeconds(waitTime);
		 GameObject.Find("red").GetComponent<Animator>().enabled=true;
		 GameObject.Find("sauce1 (1)").GetComponent<SpriteRenderer>().enabled=false;
		Plate1.SetActive(true);
		Sauces.SetActive(false);
		
		 }
	 /// <summary>
	 /// Hides the animated black paper and makes the red paper visible and touchable, which lets
	 /// the red-paper pair fire.
	 /// </summary>
	 IEnumerator Wait2(float waitTime) {
		 yield return new WaitForSeconds(waitTime);
		GameObject.Find("black-paper (1)").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("red-paper").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("red-paper").GetComponent<BoxCollider2D>().enabled=true;
		}
	/// <summary>
	/// Ends the paper step and starts the bandoven animator.
	/// </summary>
	IEnumerator Wait3(float waitTime) {
		 yield return new WaitForSeconds(waitTime);
		GameObject.Find("red-paper (1)").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("bandoven").GetComponent<Animator>().enabled=true;
		}
	/// <summary>
	/// Opens the oven by showing khulaoven, swaps Bigplate for bigplate2 and starts bigplate2's
	/// animation. The button moves from bandoven to khulaoven, so Oven2 can follow. bigplate2 is
	/// activated before it is found by name, because Find skips inactive objects.
	/// </summary>
	public void Oven()
	{
		GameObject.Find("khulaoven").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("bandoven").GetComponent<SpriteRenderer>().enabled=false;
		Bigplate.SetActive(false);
		bigplate2.SetActive(true);
		GameObject.Find("bigplate2").GetComponent<Animator>().enabled=true;
		GameObject.Find("khulaoven").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("bandoven").GetComponent<tk2dButton>().enabled=false;
	
	}
	/// <summary>
	/// Closes the oven and turns off its button. Both delays run from this same call, so Wait4
	/// completes the level at 3 seconds and bod starts animating 1.5 seconds after that, at 4.5
	/// seconds.
	/// </summary>
	public void Oven2()
	{
		GameObject.Find("khulaoven").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("bandoven").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("khulaoven").GetComponent<tk2dButton>().enabled=false;
		coroutine = Wait4(3f);
		StartCoroutine(coroutine);
		coroutine = Wait5(4.5f);
		StartCoroutine(coroutine);
	}
	
	/// <summary>
	/// Shows an interstitial and the finishing overlay sprites, then reports the level as complete.
	/// </summary>
	IEnumerator Wait4(float waitTime) {
		 yield return new WaitForSeconds(waitTime);
		ConsoliAds.Instance.ShowInterstitial(0);
		 GameObject.Find("ray").GetComponent<SpriteRenderer>().enabled=true;
		 GameObject.Find("ray").GetComponent<Animator>().enabled=true;
		 GameObject.Find("piza").GetComponent<SpriteRenderer>().enabled=true;
		 GameObject.Find("black").GetComponent<SpriteRenderer>().enabled=true;
		 GameObject.Find("WellDone").GetComponent<SpriteRenderer>().enabled=true;
		 GamePlayHandlerCity.instance.LevelComplete();
		 }
		 
		 IEnumerator Wait5(float waitTime) {
		 yield return new WaitForSeconds(waitTime);
		GameObject.Find("bod").GetComponent<Animator>().enabled=true;
		 }
	/// <summary>
	/// Home, Retry and Back load scenes by name, so each named scene must be in the build settings.
	/// </summary>
	void Home()
	{
		SceneManager.LoadScene("Main");
	}
	void Retry()
	{
		SceneManager.LoadScene ("Scene2");
	}
	void Back()
	{
		SceneManager.LoadScene ("Scene1");
	}
	/// <summary>
	/// Freezes time, swaps the pause button for the continue button and shows the black overlay.
	/// The continue button is left enabled, and nobtn reads that state to tell this pause apart
	/// from the Escape pause.
	/// </summary>
	void Pause()
	{
		Time.timeScale=0f;
		GameObject.Find ("con").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find ("con").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find ("puse").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find ("puse").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find ("black").GetComponent<SpriteRenderer>().enabled=true;
	}
	/// <summary>
	/// Undoes Pause step for step, restoring normal time and the pause button.
	/// </summary>
	void Con()
	{
		Time.timeScale=1f;
		GameObject.Find ("con").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find ("con").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find ("puse").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find ("puse").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find ("black").GetComponent<SpriteRenderer>().enabled=false;
	}
	public void quitbtn()
	{
		// Application.Quit has no effect in the Unity editor and only closes a built player.
		Application.Quit ();
	}
	public void nobtn()
	{
		QuitPanel.SetActive(false);
		// This undoes the Escape pause. It restores a timeScale of 1, or keeps 0 if the game had
		// been paused through Pause first.
		Time.timeScale = GameObject.Find ("con").GetComponent<tk2dButton>().enabled ? 0f : 1f;
	}
}
