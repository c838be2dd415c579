/*
 * Runs the main menu. Buttons open the settings dialog, the exit dialog, the help panels, the
 * share and store pages, or the loading splash, and most of them play a click when the Sound
 * preference is 0 or 1. The isQuit flag decides whether Escape opens or dismisses the exit dialog.
 * Escape with settings open runs Close_anim, whose delayed Back_btn restores the menu and the
 * banner ad. Animator integers on the menu bar and title switch them between their menu and dialog
 * poses.
 */
using UnityEngine;

public class Menu_Manager : MonoBehaviour {

	public GameObject Exit_dia;
	public GameObject Menu_UI;
	public GameObject Setting_dia;
	public GameObject Loading_Splash;
	public GameObject Loading_obj;
	public GameObject Cam;
	public GameObject MenuBar;
	public GameObject GameTitle;
	public GameObject Jet;
	public GameObject GamePadHelp;
	public GameObject SimpleHelp;
	public GameObject SettingBG;
	public AudioClip Button_click;
	public AudioSource Source;
	/// <summary>
	/// isQuit is false while the exit dialog is open, so the next Escape closes the dialog instead
	/// of opening it again.
	/// </summary>
	bool isQuit = true,isback=true;

			#region Start &Update
	// Use this for initialization
	void Start () {
		// Resets the time scale because Invoke timers and animations use scaled time and would
		// stall at 0.
		Time.timeScale = 1f;
		Invoke ("SoundDelay",1.8f);
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// The banner shows at start only when neither help panel is open.
		if (!(GamePadHelp.activeInHierarchy) && !(SimpleHelp.activeInHierarchy)) {
			AdsManager.Instance.showBanner();
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// Escape does nothing while the loading splash is showing.
			if (!Setting_dia.activeInHierarchy && !this.Loading_Splash.activeInHierarchy ) {
				if (isQuit) {
					Exit_btn();
				} else {
					Exit_No ();
					}
			}
			else if (Setting_dia.activeInHierarchy)
			{
				Close_anim();
			}
		}
	}
			#endregion


			#region Button

	public void Play_btn(){
		Loading_obj.SetActive (true);
		Loading_Splash.SetActive (true);
		Menu_UI.SetActive (false);
		// PlayerPrefs.GetInt returns 0 for a missing key, so the click plays until Sound is set
		// above 1.
		if (PlayerPrefs.GetInt ("Sound") <= 1) {
			Source.PlayOneShot (Button_click);
		}
			
	}

	public void Share_btn(){

		SocialNetworks.ShareURL ("Futuristic Air Assault","https://store.example/apps/details?id=com.example.airassault");
		if(PlayerPrefs.GetInt("Sound")<=1)
		{
			Source.PlayOneShot(Button_click);
		}
	}

	public void More_btn(){
		Application.OpenURL("https://store.example/apps/dev?id=0000000000");
		if(PlayerPrefs.GetInt("Sound")<=1)
		{
			Source.PlayOneShot(Button_click);
		}
	}

	public void Setting_btn(){
		Setting_dia.SetActive (true);
		isback = false;
		MenuBar.GetComponent<Animator>().SetInteger("Bar",1);
		GameTitle.GetComponent<Animator>().SetInteger("Title",2);
		Setting_dia.GetComponent<Animator>().SetInteger("Close",1);
		if(PlayerPrefs.GetInt("Sound")<=1)
		{
			Source.PlayOneShot(Button_click);
		}
	}

	void SetFalseUI(){
		Menu_UI.SetActive (false);

	}
	public void Exit_btn(){
		Exit_dia.SetActive (true);
		// The menu UI is hidden after 0.4 s, not right away, while the bar and title animate out.
		Invoke ("SetFalseUI",0.4f);
		isQuit = false;
		MenuBar.GetComponent<Animator>().SetInteger("Bar",1);
		GameTitle.GetComponent<Animator>().SetInteger("Title",2);
		if (PlayerPrefs.GetInt ("Sound") <= 1) {
			Source.PlayOneShot (Button_click);
			}
		AdsManager.Instance.QuitAD();
	}

	public void Exit_Yes(){
		Application.Quit ();
			
		if (PlayerPrefs.GetInt ("Sound") <= 1) {
			Source.PlayOneShot (Button_click);
			}
	}

	public void Exit_No(){
		Exit_dia.SetActive (false);
		Menu_UI.SetActive (true);
		isQuit = true;
		if (PlayerPrefs.GetInt ("Sound") <= 1) {
			Source.PlayOneShot (Button_click);
		}
	}

	public void Close_anim(){
		if (SettingBG.activeInHierarchy) {
			// Plays the close animation only when the settings background is showing rather than a
			// help panel; Back_btn runs 0.5 s later in either case.
			Setting_dia.GetComponent<Animator> ().SetInteger ("Close", 2);
		}
		Invoke ("Back_btn", 0.5f);
	}
	public void Back_btn(){
		// Resets the settings, help and exit panels together, so it also returns the menu from a
		// help view or the exit dialog.
		Setting_dia.SetActive (false);
		SettingBG.SetActive (true);
		SimpleHelp.SetActive (false);
		GamePadHelp.SetActive (false);
		Menu_UI.SetActive (true);
		MenuBar.GetComponent<Animator>().SetInteger("Bar",2);
		GameTitle.GetComponent<Animator>().SetInteger("Title",1);
		Exit_dia.SetActive (false);
		isback = true;
		if(PlayerPrefs.GetInt("Sound")<=1)
		{
			Source.PlayOneShot(Button_click);
		}
		AdsManager.Instance.showBanner();
	}

	public void SimpleHelpbtn(){
		SimpleHelp.SetActive (true);
		GamePadHelp.SetActive (false);
		SettingBG.SetActive (false);
		// Help panels hide the banner; Back_btn shows it again.
		AdsManager.Instance.hideBanner ();
		}

	public void GamePadeHelpbtn () {
		SimpleHelp.SetActive (false);
		GamePadHelp.SetActive (true);
		SettingBG.SetActive (false);
		AdsManager.Instance.hideBanner ();
		}
			#endregion

	void SoundDelay(){
		if (PlayerPrefs.GetInt ("Sound") <= 1) {
			Jet.GetComponent<AudioSource> ().enabled = true;
		}
	}
}
