/*
 * Handles the sidebar, sound, rating and quit controls. The static sound flag outlives this
 * object, so Start matches the button sprite to it, and soundController flips the flag, sprite and
 * music source together.
 */
using UnityEngine;
using UnityEngine.UI;

using ChartboostSDK;

public class SideBarController : MonoBehaviour {

	public GameObject sidebar;

	bool sidebarClosed=true;

	public GameObject rateUsPanel;

	public static bool sound=true;

	public Sprite soundOn;
	public Sprite soundOff;
	public GameObject soundbtn;
	public GameObject bgMusic;


	public void AnimController ()
	{

		// An ad is tried only when the sidebar opens.
		if (sidebarClosed) {
			// The sidebar animator gets 1 when opening and 2 when closing, and sidebarClosed
			// records which was sent last.
			sidebar.GetComponent<Animator>().SetInteger("sidebar",1);
			sidebarClosed = false;
			ShowInterstitial ();
		}
		else {
			sidebar.GetComponent<Animator>().SetInteger("sidebar",2);
			sidebarClosed = true;
		}
	}
		
	void Start(){
		
		bgMusic=GameObject.Find("BgMusic");
		soundbtn=GameObject.Find("Sound");
		if (sound) {
			soundbtn.GetComponent<Image> ().sprite = soundOn;
		}
		else{
			soundbtn.GetComponent<Image> ().sprite = soundOff;
		}
			
	}

	void ShowInterstitial(){
		// Ads are skipped when RemoveAds holds any nonzero value. A cached Chartboost interstitial
		// is shown first. Otherwise the AdMob object's interstitial is used, and Chartboost caches
		// one for the next try.
		if (PlayerPrefs.GetInt("RemoveAds")==0) {
			if (Chartboost.hasInterstitial (CBLocation.GameLoopEnd)) {
				Chartboost.showInterstitial (CBLocation.GameLoopEnd);
			} else {
				GameObject.Find ("AdMob").GetComponent<GoogleMobileAdsDemoScript> ().ShowInterstitial ();
				Debug.Log ("CB Pangay admob int GLE");
				Chartboost.cacheInterstitial (CBLocation.GameLoopEnd);

			}
		}
	
	}

	void Update(){
		// GetKey is true on every frame the key is held, so this runs repeatedly while Escape is
		// down.
		if (Input.GetKey (KeyCode.Escape))
		{
			Debug.Log (PlayerPrefs.GetInt ("Rated"));
			if (PlayerPrefs.GetInt("Rated") == 0)
			{
				
				rateUsPanel.SetActive(true);
			}
			else
			{
				Debug.Log ("ApplicationQuit");
				Application.Quit();
			}
		}
	}

	public void soundController(){
		
		if (sound) {
			soundbtn.GetComponent<Image> ().sprite = soundOff;
			bgMusic.GetComponent<AudioSource> ().enabled = false;
			sound = false;
		} else {
			soundbtn.GetComponent<Image> ().sprite = soundOn;
			bgMusic.GetComponent<AudioSource> ().enabled = true;
			sound = true;
		}
					
	}

	public void RateUsPanel(){
		rateUsPanel.SetActive (true);
	}

	public void RateUsPanelClose(){
		Application.Quit();
	}

}
