/*
 * Drives a level-select menu. On load it applies the saved music and sound settings, reads the
 * saved count of completed levels and selects the highest level reached, hiding the lock marker of
 * each level already earned. Each LevelN button handler either selects level N, when enough levels
 * are completed, or shows that level's lock marker and hides the start button. A successful pick
 * sets IsPlay, and Update then loads the "Loading_Splash" scene. Start_Game loads the scene whose
 * build index equals level_index, and Back_btn or the Escape key returns to "Main_Menu".
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Expects unlock_objects to hold at least 15 entries and lock_objects at least 14, because every
/// path indexes them at fixed positions up to 14 and 13; a shorter array throws
/// IndexOutOfRangeException at the first missing entry. Entry k of unlock_objects belongs to level
/// k+1. Entry k of lock_objects belongs to level k+2, since level 1 has no lock marker.
/// </summary>
public class Level_Manager : MonoBehaviour {
	/// <summary>
	/// Hidden when a locked level is picked and in Back_btn; in this class only Active_startbtn
	/// turns it back on.
	/// </summary>
	public GameObject Start_button;
	/// <summary>
	/// Exactly one entry is shown after Start when any block below runs, and after any unlocked
	/// LevelN pick; a locked pick leaves all of them hidden.
	/// </summary>
	public GameObject[] unlock_objects;
	/// <summary>
	/// Start hides every marker the saved progress has earned. Later a locked pick shows only its
	/// own marker and never hides earned ones again.
	/// </summary>
	public GameObject[] lock_objects;
	public GameObject[] unlock_btn_image;
	public Sprite unlock_image;
	/// <summary>
	/// Defaults to 1. Start raises it to Completed + 1, capped at 15, and each LevelN sets it to N
	/// even when the level is locked. Start_Game passes it straight to Application.LoadLevel as a
	/// build index, so level N must sit at build index N.
	/// </summary>
	public int level_index = 1;
	public Text mission_Index, mission_desc;
	/// <summary>
	/// Start sets this to the objective text for the level it selects. From Completed 9 upward
	/// every level gets the same 30-jet text.
	/// </summary>
	public string mission_obj;
	/// <summary>
	/// Static, so it outlives this scene. It is assigned in Start, so code that runs before this
	/// component's Start sees whatever was stored earlier, or null on the first load.
	/// </summary>
	public static Level_Manager LM;
	public GameObject auto_text;
	public AudioClip button_click;
	public AudioSource audio_source;
	public GameObject Loading_Splash;
	/// <summary>
	/// Looked up in Start by the "Music" tag. If no active object carries that tag,
	/// FindGameObjectWithTag returns null, and the SetActive calls throw when the Music setting is
	/// 11 or 12.
	/// </summary>
	private GameObject Menu_music;
	/// <summary>
	/// Once true, Update calls Application.LoadLevel("Loading_Splash") on every frame until the
	/// scene changes. Nothing in this class sets it back to false.
	/// </summary>
	public bool IsPlay;
	/// <summary>
	/// Order matters here: settings and the LM reference come first, the progress cascade next, and
	/// the banner request last. An exception in the cascade, such as a short array, therefore also
	/// skips the banner call.
	/// </summary>
	void Start()
	{
		// Time.timeScale is global, so setting it here undoes any pause or slow-down still in
		// force from a previous scene.
		Time.timeScale = 1f;
		// Publishes this instance before anything else in Start can fail, so other scripts can
		// reach it even if a later step throws.
		LM = this;
		// NeverSleep keeps the screen from dimming. The setting is global and stays in force after
		// this scene unloads.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Menu_music = GameObject.FindGameObjectWithTag ("Music");
		// Music 12 hides the music object and 11 shows it. Any other value, including the unset
		// default of 0, leaves it as it was.
		if (PlayerPrefs.GetInt ("Music") == 12) {
			Menu_music.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Music") == 11) {
			Menu_music.SetActive (true);
		}
		// Sound 2 disables the AudioSource found on audio_source's GameObject and 1 enables it;
		// other values change nothing. With 2, Start_Game and Back_btn also skip their click,
		// because they play only when Sound is at most 1.
		if (PlayerPrefs.GetInt ("Sound") == 2) {
			audio_source.GetComponent<AudioSource> ().enabled = false;
		}
		if (PlayerPrefs.GetInt ("Sound") == 1) {
			audio_source.GetComponent<AudioSource> ().enabled = true;
		}

		// Runs only while level_index still holds its serialized value of 1. It highlights level 1
		// and sets the 3-jet objective. If the inspector sets another value and Completed is 0, no
		// highlight is changed at all.
		if (level_index == 1) {
			unlock_objects[0].SetActive(true);
			unlock_objects[1].SetActive(false);
			unlock_objects[2].SetActive(false);
			unlock_objects[3].SetActive(false);
			unlock_objects[4].SetActive(false);
			unlock_objects[5].SetActive(false);
			unlock_objects[6].SetActive(false);
			unlock_objects[7].SetActive(false);
			unlock_objects[8].SetActive(false);
			unlock_objects[9].SetActive(false);
			unlock_objects[10].SetActive(false);
			unlock_objects[11].SetActive(false);
			unlock_objects[12].SetActive(false);
			unlock_objects[13].SetActive(false);
			unlock_objects[14].SetActive(false);
			mission_obj="Destroy 3 Enemy Jets Flying in City.";
		}

		// The fourteen blocks from here form a cascade rather than an else-if chain. Each block
		// whose threshold Completed meets runs in turn, and the last one to run sets the final
		// state. Example: Completed = 3 runs the >=1, >=2 and >=3 blocks, ending with level_index
		// 4, only unlock_objects[3] shown, lock_objects 0 to 2 hidden, and the 12-jet objective. A
		// missing key reads as 0, so none of them run.
		if (PlayerPrefs.GetInt ("Completed") >=1) {
			// Completed = 1 gives level 2: its highlight is shown and its marker, lock_objects[0],
			// is hidden. The objective doubles to 6 jets.
			level_index=2;
			unlock_objects[0].SetActive(false);
			unlock_objects[1].SetActive(true);
			unlock_objects[2].SetActive(false);
			unlock_objects[3].SetActive(false);
			unlock_objects[4].SetActive(false);
			unlock_objects[5].SetActive(false);
			unlock_objects[6].SetActive(false);
			unlock_objects[7].SetActive(false);
			unlock_objects[8].SetActive(false);
			unlock_objects[9].SetActive(false);
			unlock_objects[10].SetActive(false);
			unlock_objects[11].SetActive(false);
			unlock_objects[12].SetActive(false);
			unlock_objects[13].SetActive(false);
			unlock_objects[14].SetActive(false);
			lock_objects[0].SetActive(false);
			mission_obj="Destroy 6 Enemy Jets Flying in City.";
		} 

		if (PlayerPrefs.GetInt ("Completed") >=2) {
			// Completed = 2 moves the highlight to level 3 and clears the markers of levels 2 and
			// 3. All fifteen highlights are rewritten again, so the one shown by the previous
			// block is turned off.
			level_index=3;
			unlock_objects[0].SetActive(false);
			unlock_objects[1].SetActive(false);
			unlock_objects[2].SetActive(true);
			unlock_objects[3].SetActive(false);
			unlock_objects[4].SetActive(false);
			unlock_objects[5].SetActive(false);
			unlock_objects[6].SetActive(false);
			unlock_objects[7].SetActive(false);
			unlock_objects[8].SetActive(false);
			unlock_objects[9].SetActive(false);
			unlock_objects[10].SetActive(false);
			unlock_objects[11].SetActive(false);
			unlock_objects[12].SetActive(false);
			unlock_objects[13].SetActive(false);
			unlock_objects[14].SetActive(false);
			lock_objects[0].SetActive(false);
			lock_objects[1].SetActive(false);
			mission_obj="Destroy 9 Enemy Jets Flying in City.";
		} 

		if (PlayerPrefs.GetInt ("Completed") >=3) {
			// Completed = 3 selects level 4. The objective keeps rising by 3 jets per level, here
			// 12.
			level_index=4;
			unlock_objects[0].SetActive(false);
			unlock_objects[1].SetActive(false);
			unlock_objects[2].SetActive(false);
			unlock_objects[3].SetActive(true);
			unlock_objects[4].SetActive(false);
			unlock_objects[5].SetActive(false);
			unlock_objects[6].SetActive(false);
			unlock_objects[7].SetActive(false);
			unlock_objects[8].SetActive(false);
			unlock_objects[9].SetActive(false);
			unlock_objects[10].SetActive(false);
			unlock_objects[11].SetActive(false);
			unlock_objects[12].SetActive(false);
			unlock_objects[13].SetActive(false);
			unlock_objects[14].SetActive(false);
			lock_objects[0].SetActive(false);
			lock_objects[1].SetActive(false);
			lock_objects[2].SetActive(false);
			mission_obj="Destroy 12 Enemy Jets Flying in City.";
		} 

		if (PlayerPrefs.GetInt ("Completed") >=4) {
			// Completed = 4 selects level 5, with lock_objects 0 to 3 hidden and a 15-jet
			// objective.
			level_index=5;
			unlock_objects[0].SetActive(false);
			unlock_objects[1].SetActive(false);
			unlock_objects[2].SetActive(false);
			unlock_objects[3].SetActive(false);
			unlock_objects[4].SetActive(true);
			unlock_objects[5].SetActive(false);
			unlock_objects[6].SetActive(false);
			unlock_objects[7].SetActive(false);
			unlock_objects[8].SetActive(false);
			unlock_objects[9].SetActive(false);
			unlock_objects[10].SetActive(false);
			unlock_objects[11].SetActive(false);
			unlock_objects[12].SetActive(false);
			unlock_objects[13].SetActive(false);
			unlock_objects[14].SetActive(false);
			lock_objects[0].SetActive(false);
			lock_objects[1].SetActive(false);
			lock_objects[2].SetActive(false);
			lock_objects[3].SetActive(false);
			mission_obj="Destroy 15 Enemy Jets Flying in City.";
		} 

		if (PlayerPrefs.GetInt ("Completed") >=5) {
			// Completed = 5 selects level 6. The earned markers, lock_objects 0 to 4, are hidden
			// again even though earlier blocks already hid most of them.
			level_index=6;
			unlock_objects[0].SetActive(false);
			unlock_objects[1].SetActive(false);
			unlock_objects[2].SetActive(false);
			unlock_objects[3].SetActive(false);
			unlock_objects[4].SetActive(false);
			unlock_objects[5].SetActive(true);
			unlock_objects[6].SetActive(false);
			unlock_objects[7].SetActive(false);
			unlock_objects[8].SetActive(false);
			unlock_objects[9].SetActive(false);
			unlock_objects[10].SetActive(false);
			unlock_objects[11].SetActive(false);
			unlock_objects[12].SetActive(false);
			unlock_objects[13].SetActive(false);
			unlock_objects[14].SetActive(false);
			lock_objects[0].SetActive(false);
			lock_objects[1].SetActive(false);
			lock_objects[2].SetActive(false);
			lock_objects[3].SetActive(false);
			lock_objects[4].SetActive(false);
			mission_obj="Destroy 18 Enemy Jets Flying in City.";
		} 

		if (PlayerPrefs.GetInt ("Completed") >=6) {
			// Completed = 6 selects level 7, with a 21-jet objective.
			level_index=7;
			unlock_objects[0].SetActive(false);
			unlock_objects[1].SetActive(false);
			unlock_objects[2].SetActive(false);
			unlock_objects[3].SetActive(false);
			unlock_objects[4].SetActive(false);
			unlock_objects[5].SetActive(false);
			unlock_objects[6].SetActive(true);
			unlock_objects[7].SetActive(false);
			unlock_objects[8].SetActive(false);
			unlock_objects[9].SetActive(false);
			unlock_objects[10].SetActive(false);
			unlock_objects[11].SetActive(false);
			unlock_objects[12].SetActive(false);
			unlock_objects[13].SetActive(false);
			unlock_objects[14].SetActive(false);
			lock_objects[0].SetActive(false);
			lock_objects[1].SetActive(false);
			lock_objects[2].SetActive(false);
			lock_objects[3].SetActive(false);
			lock_objects[4].SetActive(false);
			lock_objects[5].SetActive(false);
			mission_obj="Destroy 21 Enemy Jets Flying in City.";
		} 

		if (PlayerPrefs.GetInt ("Completed") >=7) {
			// Completed = 7 selects level 8, with lock_objects 0 to 6 hidden and 24 jets.
			level_index=8;
			unlock_objects[0].SetActive(false);
			unlock_objects[1].SetActive(false);
			unlock_objects[2].SetActive(false);
			unlock_objects[3].SetActive(false);
			unlock_objects[4].SetActive(false);
			unlock_objects[5].SetActive(false);
			unlock_objects[6].SetActive(false);
			unlock_objects[7].SetActive(true);
			unlock_objects[8].SetActive(false);
			unlock_objects[9].SetActive(false);
			unlock_objects[10].SetActive(false);
			unlock_objects[11].SetActive(false);
			unlock_objects[12].SetActive(false);
			unlock_objects[13].SetActive(false);
			unlock_objects[14].SetActive(false);
			lock_objects[0].SetActive(false);
			lock_objects[1].SetActive(false);
			lock_objects[2].SetActive(false);
			lock_objects[3].SetActive(false);
			lock_objects[4].SetActive(false);
			lock_objects[5].SetActive(false);
			lock_objects[6].SetActive(false);
			mission_obj="Destroy 24 Enemy Jets Flying in City.";
		}
			
		if (PlayerPrefs.GetInt ("Completed") >=8) {
			// Completed = 8 selects level 9 and sets the 27-jet objective, the last step of the
			// 3-per-level rise.
			level_index=9;
			unlock_objects[0].SetActive(false);
			unlock_objects[1].SetActive(false);
			unlock_objects[2].SetActive(false);
			unlock_objects[3].SetActive(false);
			unlock_objects[4].SetActive(false);
			unlock_objects[5].SetActive(false);
			unlock_objects[6].SetActive(false);
			unlock_objects[7].SetActive(false);
			unlock_objects[8].SetActive(true);
			unlock_objects[9].SetActive(false);
			unlock_objects[10].SetActive(false);
			unlock_objects[11].SetActive(false);
			unlock_objects[12].SetActive(false);
			unlock_objects[13].SetActive(false);
			unlock_objects[14].SetActive(false);
			lock_objects[0].SetActive(false);
			lock_objects[1].SetActive(false);
			lock_objects[2].SetActive(false);
			lock_objects[3].SetActive(false);
			lock_objects[4].SetActive(false);
			lock_objects[5].SetActive(false);
			lock_objects[6].SetActive(false);
			lock_objects[7].SetActive(false);
			mission_obj="Destroy 27 Enemy Jets Flying in City.";
		}

		if (PlayerPrefs.GetInt ("Completed") >=9) {
			// Completed = 9 selects level 10, where the objective reaches its cap of 30 jets.
			level_index=10;
			unlock_objects[0].SetActive(false);
			unlock_objects[1].SetActive(false);
			unlock_objects[2].SetActive(false);
			unlock_objects[3].SetActive(false);
			unlock_objects[4].SetActive(false);
			unlock_objects[5].SetActive(false);
			unlock_objects[6].SetActive(false);
			unlock_objects[7].SetActive(false);
			unlock_objects[8].SetActive(false);
			unlock_objects[9].SetActive(true);
			unlock_objects[10].SetActive(false);
			unlock_objects[11].SetActive(false);
			unlock_objects[12].SetActive(false);
			unlock_objects[13].SetActive(false);
			unlock_objects[14].SetActive(false);
			lock_objects[0].SetActive(false);
			lock_objects[1].SetActive(false);
			lock_objects[2].SetActive(false);
			lock_objects[3].SetActive(false);
			lock_objects[4].SetActive(false);
			lock_objects[5].SetActive(false);
			lock_objects[6].SetActive(false);
			lock_objects[7].SetActive(false);
			lock_objects[8].SetActive(false);
			mission_obj="Destroy 30 Enemy Jets Flying in City.";
		}

		if (PlayerPrefs.GetInt ("Completed") >=10) {
			// From here on the objective text stays at 30 jets, and only the highlight and the
			// hidden markers move forward.
			level_index=11;
			unlock_objects[0].SetActive(false);
			unlock_objects[1].SetActive(false);
			unlock_objects[2].SetActive(false);
			unlock_objects[3].SetActive(false);
			unlock_objects[4].SetActive(false);
			unlock_objects[5].SetActive(false);
			unlock_objects[6].SetActive(false);
			unlock_objects[7].SetActive(false);
			unlock_objects[8].SetActive(false);
			unlock_objects[9].SetActive(false);
			unlock_objects[10].SetActive(true);
			unlock_objects[11].SetActive(false);
			unlock_objects[12].SetActive(false);
			unlock_objects[13].SetActive(false);
			unlock_objects[14].SetActive(false);
			lock_objects[0].SetActive(false);
			lock_objects[1].SetActive(false);
			lock_objects[2].SetActive(false);
			lock_objects[3].SetActive(false);
			lock_objects[4].SetActive(false);
			lock_objects[5].SetActive(false);
			lock_objects[6].SetActive(false);
			lock_objects[7].SetActive(false);
			lock_objects[8].SetActive(false);
			lock_objects[9].SetActive(false);
			mission_obj="Destroy 30 Enemy Jets Flying in City.";
		}

		if (PlayerPrefs.GetInt ("Completed") >=11) {
			// Completed = 11 selects level 12 and hides lock_objects 0 to 10.
			level_index=12;
			unlock_objects[0].SetActive(false);
			unlock_objects[1].SetActive(false);
			unlock_objects[2].SetActive(false);
			unlock_objects[3].SetActive(false);
			unlock_objects[4].SetActive(false);
			unlock_objects[5].SetActive(false);
			unlock_objects[6].SetActive(false);
			unlock_objects[7].SetActive(false);
			unlock_objects[8].SetActive(false);
			unlock_objects[9].SetActive(false);
			unlock_objects[10].SetActive(false);
			unlock_objects[11].SetActive(true);
			unlock_objects[12].SetActive(false);
			unlock_objects[13].SetActive(false);
			unlock_objects[14].SetActive(false);
			lock_objects[0].SetActive(false);
			lock_objects[1].SetActive(false);
			lock_objects[2].SetActive(false);
			lock_objects[3].SetActive(false);
			lock_objects[4].SetActive(false);
			lock_objects[5].SetActive(false);
			lock_objects[6].SetActive(false);
			lock_objects[7].SetActive(false);
			lock_objects[8].SetActive(false);
			lock_objects[9].SetActive(false);
			lock_objects[10].SetActive(false);
			mission_obj="Destroy 30 Enemy Jets Flying in City.";
		} 

		if (PlayerPrefs.GetInt ("Completed") >=12) {
			// Completed = 12 selects level 13.
			level_index=13;
			unlock_objects[0].SetActive(false);
			unlock_objects[1].SetActive(false);
			unlock_objects[2].SetActive(false);
			unlock_objects[3].SetActive(false);
			unlock_objects[4].SetActive(false);
			unlock_objects[5].SetActive(false);
			unlock_objects[6].SetActive(false);
			unlock_objects[7].SetActive(false);
			unlock_objects[8].SetActive(false);
			unlock_objects[9].SetActive(false);
			unlock_objects[10].SetActive(false);
			unlock_objects[11].SetActive(false);
			unlock_objects[12].SetActive(true);
			unlock_objects[13].SetActive(false);
			unlock_objects[14].SetActive(false);
			lock_objects[0].SetActive(false);
			lock_objects[1].SetActive(false);
			lock_objects[2].SetActive(false);
			lock_objects[3].SetActive(false);
			lock_objects[4].SetActive(false);
			lock_objects[5].SetActive(false);
			lock_objects[6].SetActive(false);
			lock_objects[7].SetActive(false);
			lock_objects[8].SetActive(false);
			lock_objects[9].SetActive(false);
			lock_objects[10].SetActive(false);
			lock_objects[11].SetActive(false);
			mission_obj="Destroy 30 Enemy Jets Flying in City.";
		}

		if (PlayerPrefs.GetInt ("Completed") >=13) {
			// Completed = 13 selects level 14, leaving only level 15's marker, lock_objects[13],
			// untouched.
			level_index=14;
			unlock_objects[0].SetActive(false);
			unlock_objects[1].SetActive(false);
			unlock_objects[2].SetActive(false);
			unlock_objects[3].SetActive(false);
			unlock_objects[4].SetActive(false);
			unlock_objects[5].SetActive(false);
			unlock_objects[6].SetActive(false);
			unlock_objects[7].SetActive(false);
			unlock_objects[8].SetActive(false);
			unlock_objects[9].SetActive(false);
			unlock_objects[10].SetActive(false);
			unlock_objects[11].SetActive(false);
			unlock_objects[12].SetActive(false);
			unlock_objects[13].SetActive(true);
			unlock_objects[14].SetActive(false);
			lock_objects[0].SetActive(false);
			lock_objects[1].SetActive(false);
			lock_objects[2].SetActive(false);
			lock_objects[3].SetActive(false);
			lock_objects[4].SetActive(false);
			lock_objects[5].SetActive(false);
			lock_objects[6].SetActive(false);
			lock_objects[7].SetActive(false);
			lock_objects[8].SetActive(false);
			lock_objects[9].SetActive(false);
			lock_objects[10].SetActive(false);
			lock_objects[11].SetActive(false);
			lock_objects[12].SetActive(false);
			mission_obj="Destroy 30 Enemy Jets Flying in City.";
		}
	
		// This is the last threshold. Any Completed of 14 or more, including values above the
		// number of levels, ends here at level_index 15, so Start never sets level_index above 15.
		if (PlayerPrefs.GetInt ("Completed") >=14) {
			level_index=15;
			unlock_objects[0].SetActive(false);
			unlock_objects[1].SetActive(false);
			unlock_objects[2].SetActive(false);
			unlock_objects[3].SetActive(false);
			unlock_objects[4].SetActive(false);
			unlock_objects[5].SetActive(false);
			unlock_objects[6].SetActive(false);
			unlock_objects[7].SetActive(false);
			unlock_objects[8].SetActive(false);
			unlock_objects[9].SetActive(false);
			unlock_objects[10].SetActive(false);
			unlock_objects[11].SetActive(false);
			unlock_objects[12].SetActive(false);
			unlock_objects[13].SetActive(false);
			unlock_objects[14].SetActive(true);
			lock_objects[0].SetActive(false);
			lock_objects[1].SetActive(false);
			lock_objects[2].SetActive(false);
			lock_objects[3].SetActive(false);
			lock_objects[4].SetActive(false);
			lock_objects[5].SetActive(false);
			lock_objects[6].SetActive(false);
			lock_objects[7].SetActive(false);
			lock_objects[8].SetActive(false);
			lock_objects[9].SetActive(false);
			lock_objects[10].SetActive(false);
			lock_objects[11].SetActive(false);
			lock_objects[12].SetActive(false);
			lock_objects[13].SetActive(false);
			mission_obj="Destroy 30 Enemy Jets Flying in City.";
		}

		// Called after the menu state is set up. Instance is read as a static member of
		// AdsManager.
		AdsManager.Instance.showBanner ();
	}
	/// <summary>
	/// Runs every frame. It handles the Escape key and starts the scene change once a level has
	/// been accepted.
	/// </summary>
	void Update()
	{
		// On Android the back button is reported as KeyCode.Escape, so this also serves the
		// hardware back key.
		if (Input.GetKeyDown (KeyCode.Escape)) 
		{
			// The key does nothing while the Loading_Splash object is active in the hierarchy.
			if(Loading_Splash.activeInHierarchy == false)
			{
			Back_btn ();
			}
		} 
		// Because this check repeats every frame, a single successful LevelN pick or Play_btn
		// press is enough to trigger the load on the next Update.
		if (IsPlay) {
			Application.LoadLevel ("Loading_Splash");
		}
	}
	/// <summary>
	/// Reactivates Start_button, which locked picks and Back_btn hide. It is private, and no call
	/// to it appears in this class.
	/// </summary>
	void Active_startbtn()
	{
		Start_button.SetActive (true);
	}

	/// <summary>
	/// Level 1 has no progress check, so this pick always succeeds. Unlike the other handlers it
	/// touches neither lock_objects nor Start_button.
	/// </summary>
	public void Level1()
	{
		level_index = 1;
		// Setting IsPlay makes the next Update load "Loading_Splash", so the highlight set below
		// is visible for at most that one frame.
		IsPlay = true;
		unlock_objects[0].SetActive(true);
		unlock_objects[1].SetActive(false);
		unlock_objects[2].SetActive(false);
		unlock_objects[3].SetActive(false);
		unlock_objects[4].SetActive(false);
		unlock_objects[5].SetActive(false);
		unlock_objects[6].SetActive(false);
		unlock_objects[7].SetActive(false);
		unlock_objects[8].SetActive(false);
		unlock_objects[9].SetActive(false);
		unlock_objects[10].SetActive(false);
		unlock_objects[11].SetActive(false);
		unlock_objects[12].SetActive(false);
		unlock_objects[13].SetActive(false);
		unlock_objects[14].SetActive(false);
	}
	/// <summary>
	/// This is the pattern for every LevelN from 2 to 15. level_index is set before the check, so
	/// even a locked pick changes the value that Start_Game and Play_btn would later use.
	/// </summary>
	public void Level2()
	{
		level_index = 2;
		// Level N is open when Completed is at least N - 1, the same threshold Start's cascade
		// uses.
		if (PlayerPrefs.GetInt ("Completed") >=1) {
			// Only the unlocked branch sets IsPlay, so a locked pick never starts a load by
			// itself.
			IsPlay = true;
			unlock_objects[0].SetActive(false);
			unlock_objects[1].SetActive(true);
			unlock_objects[2].SetActive(false);
			unlock_objects[3].SetActive(false);
			unlock_objects[4].SetActive(false);
			unlock_objects[5].SetActive(false);
			unlock_objects[6].SetActive(false);
			unlock_objects[7].SetActive(false);
			unlock_objects[8].SetActive(false);
			unlock_objects[9].SetActive(false);
			unlock_objects[10].SetActive(false);
			unlock_objects[11].SetActive(false);
			unlock_objects[12].SetActive(false);
			unlock_objects[13].SetActive(false);
			unlock_objects[14].SetActive(false);
			// Level 2's own marker is hidden along with any earlier ones. For level N the branch
			// hides lock_objects 0 to N-2.
			lock_objects[0].SetActive(false);
		} else {
			// The locked branch hides every highlight and shows only this level's marker. It also
			// hides Start_button, so the locked level cannot be started from here.
			unlock_objects[0].SetActive(false);
			unlock_objects[1].SetActive(false);
			unlock_objects[2].SetActive(false);
			unlock_objects[3].SetActive(false);
			unlock_objects[4].SetActive(false);
			unlock_objects[5].SetActive(false);
			unlock_objects[6].SetActive(false);
			unlock_objects[7].SetActive(false);
			unlock_objects[8].SetActive(false);
			unlock_objects[9].SetActive(false);
			unlock_objects[10].SetActive(false);
			unlock_objects[11].SetActive(false);
			unlock_objects[12].SetActive(false);
			unlock_objects[13].SetActive(false);
			unlock_objects[14].SetActive(false);
			lock_objects[0].SetActive(true);
			Start_button.SetActive (false);
		}
	}
	/// <summary>
	/// Open at Completed &gt;= 2. Example: with Completed = 1 the else branch runs, shows
	/// lock_objects[1] and hides Start_button.
	/// </summary>
	public void Level3()
	{
		level_index = 3;
		// With Completed = 2 or more, level_index 3 is kept and IsPlay is set.
		if (PlayerPrefs.GetInt ("Completed") >=2) {
			IsPlay = true;
			unlock_objects[0].SetActive(false);
			unlock_objects[1].SetActive(false);
			unlock_objects[2].SetActive(true);
			unlock_objects[3].SetActive(false);
			unlock_objects[4].SetActive(false);
			unlock_objects[5].SetActive(false);
			unlock_objects[6].SetActive(false);
			unlock_objects[7].SetActive(false);
			unlock_objects[8].SetActive(false);
			unlock_objects[9].SetActive(false);
			unlock_objects[10].SetActive(false);
			unlock_objects[11].SetActive(false);
			unlock_objects[12].SetActive(false);
			unlock_objects[13].SetActive(false);
			unlock_objects[14].SetActive(false);
			lock_objects[0].SetActive(false);
			lock_objects[1].SetActive(false);
		} else {
			unlock_objects[0].SetActive(false);
			unlock_objects[1].SetActive(false);
			unlock_objects[2].SetActive(false);
			unlock_objects[3].SetActive(false);
			unlock_objects[4].SetActive(false);
			unlock_objects[5].SetActive(false);
			unlock_objects[6].SetActive(false);
			unlock_objects[7].SetActive(false);
			unlock_objects[8].SetActive(false);
			unlock_objects[9].SetActive(false);
			unlock_objects[10].SetActive(false);
			unlock_objects[11].SetActive(false);
			unlock_objects[12].SetActive(false);
			unlock_objects[13].SetActive(false);
			unlock_objects[14].SetActive(false);
			// Shows level 3's own marker; the markers of other locked levels are left as they
			// were.
			lock_objects[1].SetActive(true);
			Start_button.SetActive (false);
		}

	}
	/// <summary>
	/// Open at Completed &gt;= 3. On success it hides the markers of levels 2 to 4.
	/// </summary>
	public void Level4()
	{
		level_index = 4;
		// Example: Completed = 2 fails this check, so the pick shows lock_objects[2] and leaves
		// level_index at 4.
		if (PlayerPrefs.GetInt ("Completed") >=3) {
			IsPlay = true;
			unlock_objects[0].SetActive(false);
			unlock_objects[1].SetActive(false);
			unlock_objects[2].SetActive(false);
			unlock_objects[3].SetActive(true);
			unlock_objects[4].SetActive(false);
			unlock_objects[5].SetActive(false);
			unlock_objects[6].SetActive(false);
			unlock_objects[7].SetActive(false);
			unlock_objects[8].SetActive(false);
			unlock_objects[9].SetActive(false);
			unlock_objects[10].SetActive(false);
			unlock_objects[11].SetActive(false);
			unlock_objects[12].SetActive(false);
			unlock_objects[13].SetActive(false);
			unlock_objects[14].SetActive(false);
			lock_objects[0].SetActive(false);
			lock_objects[1].SetActive(false);
			lock_objects[2].SetActive(false);
		} else {
			unlock_objects[0].SetActive(false);
			unlock_objects[1].SetActive(false);
			unlock_objects[2].SetActive(false);
			unlock_objects[3].SetActive(false);
			unlock_objects[4].SetActive(false);
			unlock_objects[5].SetActive(false);
			unlock_objects[6].SetActive(false);
			unlock_objects[7].SetActive(false);
			unlock_objects[8].SetActive(false);
			unlock_objects[9].SetActive(false);
			unlock_objects[10].SetActive(false);
			unlock_objects[11].SetActive(false);
			unlock_objects[12].SetActive(false);
			unlock_objects[13].SetActive(false);
			unlock_objects[14].SetActive(false);
			// Markers shown by Start for higher locked levels stay visible, because only this
			// level's marker is written here.
			lock_objects[2].SetActive(true);
			Start_button.SetActive (false);
		}

	}
	/// <summary>
	/// Open at Completed &gt;= 4. On success it shows unlock_objects[4] and hides lock_objects 0 to
	/// 3.
	/// </summary>
	public void Level5()
	{
		level_index = 5;
		if (PlayerPrefs.GetInt ("Completed") >=4) {
			IsPlay = true;
			unlock_objects[0].SetActive(false);
			unlock_objects[1].SetActive(false);
			unlock_objects[2].SetActive(false);
			unlock_objects[3].SetActive(false);
			unlock_objects[4].SetActive(true);
			unlock_objects[5].SetActive(false);
			unlock_objects[6].SetActive(false);
			unlock_objects[7].SetActive(false);
			unlock_objects[8].SetActive(false);
			unlock_objects[9].SetActive(false);
			unlock_objects[10].SetActive(false);
			unlock_objects[11].SetActive(false);
			unlock_objects[12].SetActive(false);
			unlock_objects[13].SetActive(false);
			unlock_objects[14].SetActive(false);
			lock_objects[0].SetActive(false);
			lock_objects[1].SetActive(false);
			lock_objects[2].SetActive(false);
			lock_objects[3].SetActive(false);
		} else {
			unlock_objects[0].SetActive(false);
			unlock_objects[1].SetActive(false);
			unlock_objects[2].SetActive(false);
			unlock_objects[3].SetActive(false);
			unlock_objects[4].SetActive(false);
			unlock_objects[5].SetActive(false);
			unlock_objects[6].SetActive(false);
			unlock_objects[7].SetActive(false);
			unlock_objects[8].SetActive(false);
			unlock_objects[9].SetActive(false);
			unlock_objects[10].SetActive(false);
			unlock_objects[11].SetActive(false);
			unlock_objects[12].SetActive(false);
			unlock_objects[13].SetActive(false);
			unlock_objects[14].SetActive(false);
			// Level 5 locked: shows its marker, lock_objects[3].
			lock_objects[3].SetActive(true);
			Start_button.SetActive (false);
		}
	}
	/// <summary>
	/// Open at Completed &gt;= 5. Example: Completed = 7 passes, selecting level 6 even though
	/// Start had highlighted level 8.
	/// </summary>
	public void Level6()
	{
		level_index = 6;
		if (PlayerPrefs.GetInt ("Completed") >=5) {
			IsPlay = true;
			unlock_objects[0].SetActive(false);
			unlock_objects[1].SetActive(false);
			unlock_objects[2].SetActive(false);
			unlock_objects[3].SetActive(false);
			unlock_objects[4].SetActive(false);
			unlock_objects[5].SetActive(true);
			unlock_objects[6].SetActive(false);
			unlock_objects[7].SetActive(false);
			unlock_objects[8].SetActive(false);
			unlock_objects[9].SetActive(false);
			unlock_objects[10].SetActive(false);
			unlock_objects[11].SetActive(false);
			unlock_objects[12].SetActive(false);
			unlock_objects[13].SetActive(false);
			unlock_objects[14].SetActive(false);
			lock_objects[0].SetActive(false);
			lock_objects[1].SetActive(false);
			lock_objects[2].SetActive(false);
			lock_objects[3].SetActive(false);
			lock_objects[4].SetActive(false);
		} else {
			unlock_objects[0].SetActive(false);
			unlock_objects[1].SetActive(false);
			unlock_objects[2].SetActive(false);
			unlock_objects[3].SetActive(false);
			unlock_objects[4].SetActive(false);
			unlock_objects[5].SetActive(false);
			unlock_objects[6].SetActive(false);
			unlock_objects[7].SetActive(false);
			unlock_objects[8].SetActive(false);
			unlock_objects[9].SetActive(false);
			unlock_objects[10].SetActive(false);
			unlock_objects[11].SetActive(false);
			unlock_objects[12].SetActive(false);
			unlock_objects[13].SetActive(false);
			unlock_objects[14].SetActive(false);
			// Level 6 locked: shows lock_objects[4] and hides Start_button.
			lock_objects[4].SetActive(true);
			Start_button.SetActive (false);
		}
	
	}
	/// <summary>
	/// Open at Completed &gt;= 6. On success it hides lock_objects 0 to 5.
	/// </summary>
	public void Level7()
	{
		level_index = 7;
		if (PlayerPrefs.GetInt ("Completed") >=6) {
			IsPlay = true;
			unlock_objects[0].SetActive(false);
			unlock_objects[1].SetActive(false);
			unlock_objects[2].SetActive(false);
			unlock_objects[3].SetActive(false);
			unlock_objects[4].SetActive(false);
			unlock_objects[5].SetActive(false);
			unlock_objects[6].SetActive(true);
			unlock_objects[7].SetActive(false);
			unlock_objects[8].SetActive(false);
			unlock_objects[9].SetActive(false);
			unlock_objects[10].SetActive(false);
			unlock_objects[11].SetActive(false);
			unlock_objects[12].SetActive(false);
			unlock_objects[13].SetActive(false);
			unlock_objects[14].SetActive(false);
			lock_objects[0].SetActive(false);
			lock_objects[1].SetActive(false);
			lock_objects[2].SetActive(false);
			lock_objects[3].SetActive(false);
			lock_objects[4].SetActive(false);
			lock_objects[5].SetActive(false);
		} else {
			unlock_objects[0].SetActive(false);
			unlock_objects[1].SetActive(false);
			unlock_objects[2].SetActive(false);
			unlock_objects[3].SetActive(false);
			unlock_objects[4].SetActive(false);
			unlock_objects[5].SetActive(false);
			unlock_objects[6].SetActive(false);
			unlock_objects[7].SetActive(false);
			unlock_objects[8].SetActive(false);
			unlock_objects[9].SetActive(false);
			unlock_objects[10].SetActive(false);
			unlock_objects[11].SetActive(false);
			unlock_objects[12].SetActive(false);
			unlock_objects[13].SetActive(false);
			unlock_objects[14].SetActive(false);
			// Level 7 locked: shows lock_objects[5].
			lock_objects[5].SetActive(true);
			Start_button.SetActive (false);
		}

	}
	/// <summary>
	/// Open at Completed &gt;= 7.
	/// </summary>
	public void Level8()
	{
		level_index = 8;
		if (PlayerPrefs.GetInt ("Completed") >=7) {
			IsPlay = true;
			unlock_objects[0].SetActive(false);
			unlock_objects[1].SetActive(false);
			unlock_objects[2].SetActive(false);
			unlock_objects[3].SetActive(false);
			unlock_objects[4].SetActive(false);
			unlock_objects[5].SetActive(false);
			unlock_objects[6].SetActive(false);
			unlock_objects[7].SetActive(true);
			unlock_objects[8].SetActive(false);
			unlock_objects[9].SetActive(false);
			unlock_objects[10].SetActive(false);
			unlock_objects[11].SetActive(false);
			unlock_objects[12].SetActive(false);
			unlock_objects[13].SetActive(false);
			unlock_objects[14].SetActive(false);
			lock_objects[0].SetActive(false);
			lock_objects[1].SetActive(false);
			lock_objects[2].SetActive(false);
			lock_objects[3].SetActive(false);
			lock_objects[4].SetActive(false);
			lock_objects[5].SetActive(false);
			lock_objects[6].SetActive(false);
		} else {
			unlock_objects[0].SetActive(false);
			unlock_objects[1].SetActive(false);
			unlock_objects[2].SetActive(false);
			unlock_objects[3].SetActive(false);
			unlock_objects[4].SetActive(false);
			unlock_objects[5].SetActive(false);
			unlock_objects[6].SetActive(false);
			unlock_objects[7].SetActive(false);
			unlock_objects[8].SetActive(false);
			unlock_objects[9].SetActive(false);
			unlock_objects[10].SetActive(false);
			unlock_objects[11].SetActive(false);
			unlock_objects[12].SetActive(false);
			unlock_objects[13].SetActive(false);
			unlock_objects[14].SetActive(false);
			// Level 8 locked: shows lock_objects[6].
			lock_objects[6].SetActive(true);
			Start_button.SetActive (false);
		}

	}
		
	/// <summary>
	/// Open at Completed &gt;= 8. On success it shows unlock_objects[8].
	/// </summary>
	public void Level9()
	{
		level_index = 9;
		if (PlayerPrefs.GetInt ("Completed") >=8) {
			IsPlay = true;
			unlock_objects[0].SetActive(false);
			unlock_objects[1].SetActive(false);
			unlock_objects[2].SetActive(false);
			unlock_objects[3].SetActive(false);
			unlock_objects[4].SetActive(false);
			unlock_objects[5].SetActive(false);
			unlock_objects[6].SetActive(false);
			unlock_objects[7].SetActive(false);
			unlock_objects[8].SetActive(true);
			unlock_objects[9].SetActive(false);
			unlock_objects[10].SetActive(false);
			unlock_objects[11].SetActive(false);
			unlock_objects[12].SetActive(false);
			unlock_objects[13].SetActive(false);
			unlock_objects[14].SetActive(false);
			lock_objects[0].SetActive(false);
			lock_objects[1].SetActive(false);
			lock_objects[2].SetActive(false);
			lock_objects[3].SetActive(false);
			lock_objects[4].SetActive(false);
			lock_objects[5].SetActive(false);
			lock_objects[6].SetActive(false);
			lock_objects[7].SetActive(false);
		} else {
			unlock_objects[0].SetActive(false);
			unlock_objects[1].SetActive(false);
			unlock_objects[2].SetActive(false);
			unlock_objects[3].SetActive(false);
			unlock_objects[4].SetActive(false);
			unlock_objects[5].SetActive(false);
			unlock_objects[6].SetActive(false);
			unlock_objects[7].SetActive(false);
			unlock_objects[8].SetActive(false);
			unlock_objects[9].SetActive(false);
			unlock_objects[10].SetActive(false);
			unlock_objects[11].SetActive(false);
			unlock_objects[12].SetActive(false);
			unlock_objects[13].SetActive(false);
			unlock_objects[14].SetActive(false);
			// Level 9 locked: shows lock_objects[7].
			lock_objects[7].SetActive(true);
			Start_button.SetActive (false);
		}
	
	}
	/// <summary>
	/// Open at Completed &gt;= 9.
	/// </summary>
	public void Level10()
	{
		level_index = 10;
		if (PlayerPrefs.GetInt ("Completed") >=9) {
			IsPlay = true;
			unlock_objects[0].SetActive(false);
			unlock_objects[1].SetActive(false);
			unlock_objects[2].SetActive(false);
			unlock_objects[3].SetActive(false);
			unlock_objects[4].SetActive(false);
			unlock_objects[5].SetActive(false);
			unlock_objects[6].SetActive(false);
			unlock_objects[7].SetActive(false);
			unlock_objects[8].SetActive(false);
			unlock_objects[9].SetActive(true);
			unlock_objects[10].SetActive(false);
			unlock_objects[11].SetActive(false);
			unlock_objects[12].SetActive(false);
			unlock_objects[13].SetActive(false);
			unlock_objects[14].SetActive(false);
			lock_objects[0].SetActive(false);
			lock_objects[1].SetActive(false);
			lock_objects[2].SetActive(false);
			lock_objects[3].SetActive(false);
			lock_objects[4].SetActive(false);
			lock_objects[5].SetActive(false);
			lock_objects[6].SetActive(false);
			lock_objects[7].SetActive(false);
			lock_objects[8].SetActive(false);
		} else {
			unlock_objects[0].SetActive(false);
			unlock_objects[1].SetActive(false);
			unlock_objects[2].SetActive(false);
			unlock_objects[3].SetActive(false);
			unlock_objects[4].SetActive(false);
			unlock_objects[5].SetActive(false);
			unlock_objects[6].SetActive(false);
			unlock_objects[7].SetActive(false);
			unlock_objects[8].SetActive(false);
			unlock_objects[9].SetActive(false);
			unlock_objects[10].SetActive(false);
			unlock_objects[11].SetActive(false);
			unlock_objects[12].SetActive(false);
			unlock_objects[13].SetActive(false);
			unlock_objects[14].SetActive(false);
			// Level 10 locked: shows lock_objects[8].
			lock_objects[8].SetActive(true);
			Start_button.SetActive (false);
		}
	
	}
	/// <summary>
	/// Open at Completed &gt;= 10. On success it hides markers 0 to 9.
	/// </summary>
	public void Level11()
	{
		level_index = 11;
		if (PlayerPrefs.GetInt ("Completed") >=10) {
			IsPlay = true;
			unlock_objects[0].SetActive(false);
			unlock_objects[1].SetActive(false);
			unlock_objects[2].SetActive(false);
			unlock_objects[3].SetActive(false);
			unlock_objects[4].SetActive(false);
			unlock_objects[5].SetActive(false);
			unlock_objects[6].SetActive(false);
			unlock_objects[7].SetActive(false);
			unlock_objects[8].SetActive(false);
			unlock_objects[9].SetActive(false);
			unlock_objects[10].SetActive(true);
			unlock_objects[11].SetActive(false);
			unlock_objects[12].SetActive(false);
			unlock_objects[13].SetActive(false);
			unlock_objects[14].SetActive(false);
			lock_objects[0].SetActive(false);
			lock_objects[1].SetActive(false);
			lock_objects[2].SetActive(false);
			lock_objects[3].SetActive(false);
			lock_objects[4].SetActive(false);
			lock_objects[5].SetActive(false);
			lock_objects[6].SetActive(false);
			lock_objects[7].SetActive(false);
			lock_objects[8].SetActive(false);
			lock_objects[9].SetActive(false);
		} else {
			unlock_objects[0].SetActive(false);
			unlock_objects[1].SetActive(false);
			unlock_objects[2].SetActive(false);
			unlock_objects[3].SetActive(false);
			unlock_objects[4].SetActive(false);
			unlock_objects[5].SetActive(false);
			unlock_objects[6].SetActive(false);
			unlock_objects[7].SetActive(false);
			unlock_objects[8].SetActive(false);
			unlock_objects[9].SetActive(false);
			unlock_objects[10].SetActive(false);
			unlock_objects[11].SetActive(false);
			unlock_objects[12].SetActive(false);
			unlock_objects[13].SetActive(false);
			unlock_objects[14].SetActive(false);
			// Level 11 locked: shows lock_objects[9].
			lock_objects[9].SetActive(true);
			Start_button.SetActive (false);
		}
	
	}
	/// <summary>
	/// Open at Completed &gt;= 11.
	/// </summary>
	public void Level12()
	{
		level_index = 12;
		if (PlayerPrefs.GetInt ("Completed") >=11) {
			IsPlay = true;
			unlock_objects[0].SetActive(false);
			unlock_objects[1].SetActive(false);
			unlock_objects[2].SetActive(false);
			unlock_objects[3].SetActive(false);
			unlock_objects[4].SetActive(false);
			unlock_objects[5].SetActive(false);
			unlock_objects[6].SetActive(false);
			unlock_objects[7].SetActive(false);
			unlock_objects[8].SetActive(false);
			unlock_objects[9].SetActive(false);
			unlock_objects[10].SetActive(false);
			unlock_objects[11].SetActive(true);
			unlock_objects[12].SetActive(false);
			unlock_objects[13].SetActive(false);
			unlock_objects[14].SetActive(false);
			lock_objects[0].SetActive(false);
			lock_objects[1].SetActive(false);
			lock_objects[2].SetActive(false);
			lock_objects[3].SetActive(false);
			lock_objects[4].SetActive(false);
			lock_objects[5].SetActive(false);
			lock_objects[6].SetActive(false);
			lock_objects[7].SetActive(false);
			lock_objects[8].SetActive(false);
			lock_objects[9].SetActive(false);
			lock_objects[10].SetActive(false);
		} else {
			unlock_objects[0].SetActive(false);
			unlock_objects[1].SetActive(false);
			unlock_objects[2].SetActive(false);
			unlock_objects[3].SetActive(false);
			unlock_objects[4].SetActive(false);
			unlock_objects[5].SetActive(false);
			unlock_objects[6].SetActive(false);
			unlock_objects[7].SetActive(false);
			unlock_objects[8].SetActive(false);
			unlock_objects[9].SetActive(false);
			unlock_objects[10].SetActive(false);
			unlock_objects[11].SetActive(false);
			unlock_objects[12].SetActive(false);
			unlock_objects[13].SetActive(false);
			unlock_objects[14].SetActive(false);
			// Level 12 locked: shows lock_objects[10].
			lock_objects[10].SetActive(true);
			Start_button.SetActive (false);
		}
	
	}
	/// <summary>
	/// Open at Completed &gt;= 12.
	/// </summary>
	public void Level13()
	{
		level_index = 13;
		if (PlayerPrefs.GetInt ("Completed") >=12) {
			IsPlay = true;
			unlock_objects[0].SetActive(false);
			unlock_objects[1].SetActive(false);
			unlock_objects[2].SetActive(false);
			unlock_objects[3].SetActive(false);
			unlock_objects[4].SetActive(false);
			unlock_objects[5].SetActive(false);
			unlock_objects[6].SetActive(false);
			unlock_objects[7].SetActive(false);
			unlock_objects[8].SetActive(false);
			unlock_objects[9].SetActive(false);
			unlock_objects[10].SetActive(false);
			unlock_objects[11].SetActive(false);
			unlock_objects[12].SetActive(true);
			unlock_objects[13].SetActive(false);
			unlock_objects[14].SetActive(false);
			lock_objects[0].SetActive(false);
			lock_objects[1].SetActive(false);
			lock_objects[2].SetActive(false);
			lock_objects[3].SetActive(false);
			lock_objects[4].SetActive(false);
			lock_objects[5].SetActive(false);
			lock_objects[6].SetActive(false);
			lock_objects[7].SetActive(false);
			lock_objects[8].SetActive(false);
			lock_objects[9].SetActive(false);
			lock_objects[10].SetActive(false);
			lock_objects[11].SetActive(false);
		} else {
			unlock_objects[0].SetActive(false);
			unlock_objects[1].SetActive(false);
			unlock_objects[2].SetActive(false);
			unlock_objects[3].SetActive(false);
			unlock_objects[4].SetActive(false);
			unlock_objects[5].SetActive(false);
			unlock_objects[6].SetActive(false);
			unlock_objects[7].SetActive(false);
			unlock_objects[8].SetActive(false);
			unlock_objects[9].SetActive(false);
			unlock_objects[10].SetActive(false);
			unlock_objects[11].SetActive(false);
			unlock_objects[12].SetActive(false);
			unlock_objects[13].SetActive(false);
			unlock_objects[14].SetActive(false);
			// Level 13 locked: shows lock_objects[11].
			lock_objects[11].SetActive(true);
			Start_button.SetActive (false);
		}

	}
	/// <summary>
	/// Open at Completed &gt;= 13.
	/// </summary>
	public void Level14()
	{
		level_index = 14;
		if (PlayerPrefs.GetInt ("Completed") >=13) {
			IsPlay = true;
			unlock_objects[0].SetActive(false);
			unlock_objects[1].SetActive(false);
			unlock_objects[2].SetActive(false);
			unlock_objects[3].SetActive(false);
			unlock_objects[4].SetActive(false);
			unlock_objects[5].SetActive(false);
			unlock_objects[6].SetActive(false);
			unlock_objects[7].SetActive(false);
			unlock_objects[8].SetActive(false);
			unlock_objects[9].SetActive(false);
			unlock_objects[10].SetActive(false);
			unlock_objects[11].SetActive(false);
			unlock_objects[12].SetActive(false);
			unlock_objects[13].SetActive(true);
			unlock_objects[14].SetActive(false);
			lock_objects[0].SetActive(false);
			lock_objects[1].SetActive(false);
			lock_objects[2].SetActive(false);
			lock_objects[3].SetActive(false);
			lock_objects[4].SetActive(false);
			lock_objects[5].SetActive(false);
			lock_objects[6].SetActive(false);
			lock_objects[7].SetActive(false);
			lock_objects[8].SetActive(false);
			lock_objects[9].SetActive(false);
			lock_objects[10].SetActive(false);
			lock_objects[11].SetActive(false);
			lock_objects[12].SetActive(false);
		} else {
			unlock_objects[0].SetActive(false);
			unlock_objects[1].SetActive(false);
			unlock_objects[2].SetActive(false);
			unlock_objects[3].SetActive(false);
			unlock_objects[4].SetActive(false);
			unlock_objects[5].SetActive(false);
			unlock_objects[6].SetActive(false);
			unlock_objects[7].SetActive(false);
			unlock_objects[8].SetActive(false);
			unlock_objects[9].SetActive(false);
			unlock_objects[10].SetActive(false);
			unlock_objects[11].SetActive(false);
			unlock_objects[12].SetActive(false);
			unlock_objects[13].SetActive(false);
			unlock_objects[14].SetActive(false);
			// Level 14 locked: shows lock_objects[12].
			lock_objects[12].SetActive(true);
			Start_button.SetActive (false);
		}

	}
	/// <summary>
	/// Open at Completed &gt;= 14, the highest threshold. This uses the last entries of both
	/// arrays, unlock_objects[14] and lock_objects[13].
	/// </summary>
	public void Level15()
	{
		level_index = 15;
		if (PlayerPrefs.GetInt ("Completed") >=14) {
			IsPlay = true;
			unlock_objects[0].SetActive(false);
			unlock_objects[1].SetActive(false);
			unlock_objects[2].SetActive(false);
			unlock_objects[3].SetActive(false);
			unlock_objects[4].SetActive(false);
			unlock_objects[5].SetActive(false);
			unlock_objects[6].SetActive(false);
			unlock_objects[7].SetActive(false);
			unlock_objects[8].SetActive(false);
			unlock_objects[9].SetActive(false);
			unlock_objects[10].SetActive(false);
			unlock_objects[11].SetActive(false);
			unlock_objects[12].SetActive(false);
			unlock_objects[13].SetActive(false);
			unlock_objects[14].SetActive(true);
			lock_objects[0].SetActive(false);
			lock_objects[1].SetActive(false);
			lock_objects[2].SetActive(false);
			lock_objects[3].SetActive(false);
			lock_objects[4].SetActive(false);
			lock_objects[5].SetActive(false);
			lock_objects[6].SetActive(false);
			lock_objects[7].SetActive(false);
			lock_objects[8].SetActive(false);
			lock_objects[9].SetActive(false);
			lock_objects[10].SetActive(false);
			lock_objects[11].SetActive(false);
			lock_objects[12].SetActive(false);
			lock_objects[13].SetActive(false);
		} else {
			unlock_objects[0].SetActive(false);
			unlock_objects[1].SetActive(false);
			unlock_objects[2].SetActive(false);
			unlock_objects[3].SetActive(false);
			unlock_objects[4].SetActive(false);
			unlock_objects[5].SetActive(false);
			unlock_objects[6].SetActive(false);
			unlock_objects[7].SetActive(false);
			unlock_objects[8].SetActive(false);
			unlock_objects[9].SetActive(false);
			unlock_objects[10].SetActive(false);
			unlock_objects[11].SetActive(false);
			unlock_objects[12].SetActive(false);
			unlock_objects[13].SetActive(false);
			unlock_objects[14].SetActive(false);
			// Level 15 locked: shows lock_objects[13].
			lock_objects[13].SetActive(true);
			Start_button.SetActive (false);
		}
	}
	/// <summary>
	/// Sets only IsPlay, with no progress check. Update then loads "Loading_Splash" with whatever
	/// level_index holds, whether from Start or from the last LevelN pick, locked or not.
	/// </summary>
	public void Play_btn()
	{
		IsPlay = true;
	}

	/// <summary>
	/// Loads the selected level by build index. The loop starts and ends at level_index, so its
	/// body runs exactly once; for example, level_index 4 loads build index 4.
	/// </summary>
	public void Start_Game()
	{
		for (int i = level_index; i <=level_index; i++)
		{
			Application.LoadLevel (i);
		}
		// The click plays when Sound is 0, which is also the unset default, or 1. With Sound 2 it
		// is skipped. It is requested after the LoadLevel call.
		if (PlayerPrefs.GetInt ("Sound") <=1) {
			audio_source.PlayOneShot (button_click);}
	}
	/// <summary>
	/// Reached from a button and from the Escape key in Update.
	/// </summary>
	public void Back_btn()
	{	
		Application.LoadLevel ("Main_Menu");
		// Stores "M" under the "Mode_Selection" key. PlayerPrefs writes to disk on
		// PlayerPrefs.Save or on a normal quit.
		PlayerPrefs.SetString("Mode_Selection","M");
		// Hides Start_button, which only Active_startbtn shows again in this class.
		Start_button.SetActive (false);
		// Uses the same Sound rule as Start_Game: the click plays only when Sound is at most 1.
		if (PlayerPrefs.GetInt ("Sound") <=1) {
			audio_source.PlayOneShot (button_click);}
	}
}
