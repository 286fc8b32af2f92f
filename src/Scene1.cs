/*
 * Shows a banner ad, then flips between two items with Next and Previous, each toggling sprites,
 * animators and tk2dButtons on objects looked up by name. Pause and Con freeze and resume time
 * while swapping the con and puse buttons and the black overlay. Escape opens a quit panel, and
 * its nobtn restores whichever time scale Pause left.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene1 : MonoBehaviour {

	public GameObject QuitPanel;
	void Start () {

         ConsoliAds.Instance.ShowBanner(0);


	}
	
	// Update is called once per frame
	void Update () {
		     if (Input.GetKeyDown(KeyCode.Escape))
        {
        	// Time stays frozen until nobtn or Con sets it back to 1.
        	Time.timeScale=0;
           QuitPanel.SetActive(true);
        }
	}
	void Next(){
		// GameObject.Find runs on every call and returns only active objects, so these names must
		// exist and stay active or GetComponent throws on null.
		GameObject.Find("Next").GetComponent<Animator>().enabled = false;
       	GameObject.Find("Burger").GetComponent<SpriteRenderer>().enabled = true;
       	GameObject.Find("pizza").GetComponent<SpriteRenderer>().enabled = false;
       	GameObject.Find("Previous").GetComponent<Animator>().enabled = true;
       	GameObject.Find("pizza").GetComponent<tk2dButton>().enabled = false;
       	GameObject.Find("look").GetComponent<SpriteRenderer>().enabled = true;
       	GameObject.Find("look").GetComponent<tk2dButton>().enabled = true;
       	

	}
	void Previous(){
		GameObject.Find("pizza").GetComponent<SpriteRenderer>().enabled = true;
       	GameObject.Find("Burger").GetComponent<SpriteRenderer>().enabled = false;
       	GameObject.Find("Next").GetComponent<Animator>().enabled = true;
       	GameObject.Find("Previous").GetComponent<Animator>().enabled = false;
       	GameObject.Find("Burger").GetComponent<tk2dButton>().enabled = false;
       	GameObject.Find("pizza").GetComponent<tk2dButton>().enabled = true;
       	GameObject.Find("look").GetComponent<SpriteRenderer>().enabled = false;
       	GameObject.Find("look").GetComponent<tk2dButton>().enabled = false;
       	
	}
	void Burger(){
		// Scenes are loaded by name, so each must be listed in the build settings.
		SceneManager.LoadScene("Scene5");
	} 
	void Pizza(){
		SceneManager.LoadScene("Scene2");

	}
	void Pause(){
		// The enabled con button doubles as the paused flag that nobtn reads.
		Time.timeScale=0;
		GameObject.Find("con").GetComponent<SpriteRenderer>().enabled = true;
       	GameObject.Find("con").GetComponent<tk2dButton>().enabled = true;
       	GameObject.Find("puse").GetComponent<SpriteRenderer>().enabled = false;
       	GameObject.Find("puse").GetComponent<tk2dButton>().enabled = false;
       	GameObject.Find("black").GetComponent<SpriteRenderer>().enabled = true;
       	
	}
	void Con(){
		Time.timeScale=1;
		GameObject.Find("con").GetComponent<SpriteRenderer>().enabled = false;
       	GameObject.Find("con").GetComponent<tk2dButton>().enabled = false;
       	GameObject.Find("puse").GetComponent<SpriteRenderer>().enabled = true;
       	GameObject.Find("puse").GetComponent<tk2dButton>().enabled = true;
       	GameObject.Find("black").GetComponent<SpriteRenderer>().enabled = false;
       	
	}
	public void quitbtn()
    {
        Application.Quit();
       
    }

    public void nobtn()
    {
        QuitPanel.SetActive(false);
        // After Pause, con is enabled, so closing the quit panel keeps timeScale at 0; otherwise
        // it returns to 1.
        Time.timeScale = GameObject.Find("con").GetComponent<tk2dButton>().enabled ? 0 : 1;
    }


}
