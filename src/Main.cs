/*
 * Initializes the ad service on start, opens a quit panel on Escape, and in Play shows an
 * interstitial before loading Scene1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class Main : MonoBehaviour {

	public GameObject QuitPanel;
	void Start () {

        ConsoliAds.Instance.initialize(true);
      
    }
	
	// Update is called once per frame
    
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
        	// Time stays frozen until nobtn sets timeScale back to 1.
        	Time.timeScale=0;
           QuitPanel.SetActive(true);
        }
    }
    void Play(){
        ConsoliAds.Instance.ShowInterstitial(0);
   
     SceneManager.LoadScene("Scene1");
    }

  public void quitbtn()
    {
        Application.Quit();
       
    }

    public void nobtn()
    {
        QuitPanel.SetActive(false);
        Time.timeScale=1;
    }


}
