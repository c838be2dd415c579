/*
 * Runs a mission scene's overlay: it applies the saved music and sound settings on load, handles
 * the help and controller screens on build index 1, and drives the pause, complete, fail and
 * rewarded-video dialogs. Each frame, Update checks the escape key, the loss of the player's jet,
 * the scene's kill target and an empty-ammo pref, and records progress in the "Completed" pref.
 * GameTimer runs once per second to count the mission clock down, and opens the time refill offer
 * once the clock drops below zero. Refilled time comes back through the "GameTime" pref, which
 * Update reads. The offer and pause dialogs freeze Time.timeScale and disable the jet's
 * Fire_Control, and their cancel and resume handlers restore both.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class UI_Manager : MonoBehaviour
{


    /// <summary>
    /// Start sets this to the live instance; because it is static, it points at the manager of
    /// whichever scene started last.
    /// </summary>
    public static UI_Manager UM = null;
    public GameObject Complete_dia; 
    public GameObject Fail_dia; 
    public GameObject Pause_dia; 
    public GameObject GamePlay_UI; 

    /// <summary>
    /// True while the mission clock runs: Resume_btn sets it, and GamePaused and Start clear it.
    /// GameTimer counts down only while it is true, and Escape opens the pause dialog when it is
    /// true and resumes play otherwise.
    /// </summary>
    public bool isPaused;
    public static string objective;
    public GameObject auto_text; 
    public GameObject Ok_button; 
    public GameObject Objective_dia; 

    GameObject Menu_music;

    /// <summary>
    /// Every button handler here plays Button_click on Source when the "Sound" pref is 0 or 1, but
    /// not when it is 2.
    /// </summary>
    public AudioClip Button_click;
    public AudioSource Source;

    

    
    public GameObject PlayerJet;
    public GameObject tapToplay;
    public GameObject NumofEnemies;
    public GameObject[] AllEnemies;

    public GameObject RewardedVideoDia;
    public GameObject RewardedTimerDia;
    public Text txtTimer;
    private static bool Show_Help;
    public GameObject HelpScreen;
    public GameObject Controller_dia;

    public GameObject AirPlane;
    public GameObject NotAvailDia;

    /// <summary>
    /// The kill count, shown in Update as "n / target". It is static and so outlives scene loads,
    /// which is why Start resets it to 0.
    /// </summary>
    public static int EnemyCount;

    /// <summary>
    /// Seconds left on the mission clock. It is reloaded from the "GameTime" pref once a requested
    /// timer video has stored it, or play has resumed without it.
    /// </summary>
    public int gameTime;
    /// <summary>
    /// Latches once the clock runs out, so the out-of-time dialog opens only once. It is cleared
    /// when the time is reloaded.
    /// </summary>
    public bool forad;
    public bool GotReward;

    /// <summary>
    /// Restart_timer arms the reload of gameTime in Update after a video; isRestart records that
    /// the reload has happened, so it runs once per request.
    /// </summary>
    private bool Restart_timer;
    private bool isRestart;

    /// <summary>
    /// Cleared by each dialog that stops play and set again when play returns.
    /// </summary>
    public bool Radar_Show = true;
    bool Show_dia = true;

    /// <summary>
    /// Found in Start by the "Player", "EnemyJet" and "GameSound" tags. Their AudioSources follow
    /// the "Sound" pref on load and on resume.
    /// </summary>
    private GameObject Gameplay_Sound;
    private GameObject Gameplay_Sound1;
    private GameObject Gameplay_Sound2;

    /// <summary>
    /// Record which reward the last requested video was for. Show_Video and Show_Video_Timer set
    /// them as a pair, so one is true and the other false.
    /// </summary>
    public bool IsGuided; 
    public bool IsTimer;

    /// <summary>
    /// Static flag: the complete dialog is scheduled. Start clears it on every scene load.
    /// </summary>
    private static bool ShowOnce;

    /// <summary>
    /// Awake runs before Start, so the banner is hidden before the scene's first frame; Start hides
    /// it again at its end.
    /// </summary>
    void Awake()
    {
        AdsManager.Instance.hideBanner();
    }

    void Start()
    {


        ShowOnce = false;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        UM = this;
        EnemyCount = 0;
        F3DFXController.instance.IsShake = false;
        isPaused = false;
        // GameTimer first runs 2 seconds after load, then every second. InvokeRepeating counts in
        // scaled time, so the clock stops whenever Time.timeScale is 0.
        InvokeRepeating("GameTimer", 2, 1);

      

        Menu_music = GameObject.FindGameObjectWithTag("Music");
        Gameplay_Sound = GameObject.FindGameObjectWithTag("Player");
        Gameplay_Sound1 = GameObject.FindGameObjectWithTag("EnemyJet");
        Gameplay_Sound2 = GameObject.FindGameObjectWithTag("GameSound");
        // The pref checks are exact. A Music value of 12 hides the music object and 11 shows it;
        // any other value, including an unset 0, leaves it as the scene has it. Sound values 2 and
        // 1 work the same way for the three gameplay audio sources.
        if (PlayerPrefs.GetInt("Music") == 12)
        {
            Menu_music.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Music") == 11)
        {
            Menu_music.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Sound") == 2)
        {
           Gameplay_Sound.GetComponent<AudioSource>().enabled = false;
           Gameplay_Sound1.GetComponent<AudioSource>().enabled = false;
           Gameplay_Sound2.GetComponent<AudioSource>().enabled = false;
        }
        if (PlayerPrefs.GetInt("Sound") == 1)
        {
            Gameplay_Sound.GetComponent<AudioSource>().enabled = true;
            Gameplay_Sound1.GetComponent<AudioSource>().enabled = true;
            Gameplay_Sound2.GetComponent<AudioSource>().enabled = true;
        }
        // On build index 1, a "false" pref means that screen was already dismissed once, so it is
        // skipped. Otherwise the help screen stays up with time frozen at 0 until Start_GamePlay
        // is called.
        if (Application.loadedLevel == 1)
        {
            Radar_Show = false;
            if (PlayerPrefs.GetString("ControllerScreen") == "false")
            {
                ControllerDia_Close();
            }
            if (PlayerPrefs.GetString("HelpScreen") == "false")
            {
                isPaused = false;
                Start_GamePlay();
                Radar_Show = true;
                Time.timeScale = 1;
                
            }
            else
            {
                GamePlay_UI.SetActive(true);
                isPaused = false;
                Time.timeScale = 0;
                
            }
           
        }
        else
        {
            // Other scenes start running at once. Time.timeScale is global, so any freeze left
            // over from the previous scene is undone here.
            isPaused = false;
            Time.timeScale = 1;
        }
        AdsManager.Instance.hideBanner();
    }

    /// <summary>
    /// Ends the help screen: it shows the jet, unfreezes time and stores "HelpScreen" as "false" so
    /// that Start skips the screen on later loads. The joystick is turned on only when the
    /// "Control" pref is 2 and the controller manager has one.
    /// </summary>
    public void Start_GamePlay()
    {
        Radar_Show = true;
        HelpScreen.SetActive(false);
        PlayerJet.SetActive(true);
        GamePlay_UI.SetActive(false);
        PlayerPrefs.SetString("HelpScreen", "false");
        AirPlane.GetComponent<Animation>().enabled = true;
        PlayerJet.GetComponent<Fading_Screen>().enabled = true;
        Time.timeScale = 1;



        if (PlayerPrefs.GetInt("Control") == 2)
        {
            if (Control_Manager.CM.JoyStick != null)
                Control_Manager.CM.JoyStick.SetActive(true);
        }
    }

    /// <summary>
    /// Stores "ControllerScreen" as "false" so that Start closes this dialog on later loads. If the
    /// dialog was opened from the pause dialog through Setting_btn, which hid the banner, the
    /// banner is shown again.
    /// </summary>
    public void ControllerDia_Close()
    {
        Controller_dia.SetActive(false);
        PlayerPrefs.SetString("ControllerScreen", "false");
        if (Pause_dia.activeInHierarchy)
        {
            AdsManager.Instance.showBanner();
        }
        
    }
    void Update()
    {
        

        // Escape is handled only once the fading screen reports it has started, and any open modal
        // dialog blocks it. Scene_1 also checks the help screen; the other scenes do not.
        if (Fading_Screen.FS.IsStart)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                if (Application.loadedLevelName == "Scene_1")
                {
                    if (!Complete_dia.activeInHierarchy && !Fail_dia.activeInHierarchy && !RewardedVideoDia.activeInHierarchy && !RewardedTimerDia.activeInHierarchy && !HelpScreen.activeInHierarchy && !Controller_dia.activeInHierarchy && !NotAvailDia.activeInHierarchy)
                    {
                        if (isPaused)
                        {
                            GamePaused();
                        }
                        else
                        {
                            Resume_btn();
                        }
                    }
                }

                else
                {
                    if (!Complete_dia.activeInHierarchy && !Fail_dia.activeInHierarchy && !RewardedVideoDia.activeInHierarchy && !RewardedTimerDia.activeInHierarchy && !Controller_dia.activeInHierarchy && !NotAvailDia.activeInHierarchy)
                    {
                        if (isPaused)
                        {
                            GamePaused();
                        }
                        else
                        {
                            Resume_btn();
                        }
                    }
                }
                
            }
        }
        // Once the jet object is gone and JetFire reports it destroyed, the gameplay UI is hidden
        // at once and the fail dialog opens 1.2 seconds later.
        if (PlayerJet == null && JetFire.JtFire.isdestroyed)
        {
            Invoke("Level_Failed", 1.2f);
            GamePlay_UI.SetActive(false);
        }

        // Each scene shows kills against its target and completes when EnemyCount reaches that
        // target. For example, Scene_4 completes at 6 kills, since 5 is the last count that fails
        // "> 5". The "Completed" pref only rises, so replaying an earlier scene never lowers saved
        // progress. Scene_15 shows its count but writes no progress.
        if (Application.loadedLevelName == "Scene_1")
        {
            NumofEnemies.GetComponent<Text>().text = EnemyCount + " / 3";
            if (EnemyCount > 2)
            {
                if (PlayerPrefs.GetInt("Completed") < 1)
                {
                    PlayerPrefs.SetInt("Completed", 1);
                }
                // A 2-second delay lets the last kill play out before the dialog opens. The
                // condition stays true, so ShowOnce keeps the Invoke to the first such frame.
                if (!ShowOnce) { ShowOnce = true; Invoke("Level_Completed", 2); }
            }
        }

        if (Application.loadedLevelName == "Scene_2")
        {
            NumofEnemies.GetComponent<Text>().text = EnemyCount + " / 3";
            if (EnemyCount > 2)
            {
                if (PlayerPrefs.GetInt("Completed") < 2)
                {
                    PlayerPrefs.SetInt("Completed", 2);
                }
                if (!ShowOnce) { ShowOnce = true; Invoke("Level_Completed", 2); }
            }
        }

        if (Application.loadedLevelName == "Scene_3")
        {

            NumofEnemies.GetComponent<Text>().text = EnemyCount + " / 3";
            if (EnemyCount > 2)
            {
                if (PlayerPrefs.GetInt("Completed") < 3)
                {
                    PlayerPrefs.SetInt("Completed", 3);
                }
                if (!ShowOnce) { ShowOnce = true; Invoke("Level_Completed", 2); }
            }
        }
        if (Application.loadedLevelName == "Scene_4")
        {


            NumofEnemies.GetComponent<Text>().text = EnemyCount + " / 6";
            if (EnemyCount > 5)
            {
                if (PlayerPrefs.GetInt("Completed") < 4)
                {
                    PlayerPrefs.SetInt("Completed", 4);
                }
                if (!ShowOnce) { ShowOnce = true; Invoke("Level_Completed", 2); }
            }

        }
        if (Application.loadedLevelName == "Scene_5")
        {

            NumofEnemies.GetComponent<Text>().text = EnemyCount + " / 6";
            if (EnemyCount > 5)
            {
                if (PlayerPrefs.GetInt("Completed") < 5)
                {
                    PlayerPrefs.SetInt("Completed", 5);
                }
                if (!ShowOnce) { ShowOnce = true; Invoke("Level_Completed", 2); }
            }
        }
        if (Application.loadedLevelName == "Scene_6")
        {


            NumofEnemies.GetComponent<Text>().text = EnemyCount + " / 6";
            if (EnemyCount > 5)
            {
                if (PlayerPrefs.GetInt("Completed") < 6)
                {
                    PlayerPrefs.SetInt("Completed", 6);
                }
                if (!ShowOnce) { ShowOnce = true; Invoke("Level_Completed", 2); }
            }

        }
        if (Application.loadedLevelName == "Scene_7")
        {


            NumofEnemies.GetComponent<Text>().text = EnemyCount + " / 9";
            if (EnemyCount > 8)
            {
                if (PlayerPrefs.GetInt("Completed") < 7)
                {
                    PlayerPrefs.SetInt("Completed", 7);
                }
                if (!ShowOnce) { ShowOnce = true; Invoke("Level_Completed", 2); }
            }

        }
        if (Application.loadedLevelName == "Scene_8")
        {


            NumofEnemies.GetComponent<Text>().text = EnemyCount + " / 9";
            if (EnemyCount > 8)
            {
                if (PlayerPrefs.GetInt("Completed") < 8)
                {
                    PlayerPrefs.SetInt("Completed", 8);
                }
                if (!ShowOnce) { ShowOnce = true; Invoke("Level_Completed", 2); }
            }

        }
        if (Application.loadedLevelName == "Scene_9")
        {


            NumofEnemies.GetComponent<Text>().text = EnemyCount + " / 10";
            if (EnemyCount > 9)
            {
                if (PlayerPrefs.GetInt("Completed") < 9)
                {
                    PlayerPrefs.SetInt("Completed", 9);
                }
                if (!ShowOnce) { ShowOnce = true; Invoke("Level_Completed", 2); }
            }

        }
        if (Application.loadedLevelName == "Scene_10")
        {

            NumofEnemies.GetComponent<Text>().text = EnemyCount + " / 12";
            if (EnemyCount > 11)
            {
                if (PlayerPrefs.GetInt("Completed") < 10)
                {
                    PlayerPrefs.SetInt("Completed", 10);
                }
                if (!ShowOnce) { ShowOnce = true; Invoke("Level_Completed", 2); }
            }

        }
        if (Application.loadedLevelName == "Scene_11")
        {

            NumofEnemies.GetComponent<Text>().text = EnemyCount + " / 15";
            if (EnemyCount > 14)
            {
                if (PlayerPrefs.GetInt("Completed") < 11)
                {
                    PlayerPrefs.SetInt("Completed", 11);
                }
                if (!ShowOnce) { ShowOnce = true; Invoke("Level_Completed", 2); }
            }

        }

        if (Application.loadedLevelName == "Scene_12")
        {

            NumofEnemies.GetComponent<Text>().text = EnemyCount + " / 18";
            if (EnemyCount > 17)
            {
                if (PlayerPrefs.GetInt("Completed") < 12)
                {
                    PlayerPrefs.SetInt("Completed", 12);
                }
                if (!ShowOnce) { ShowOnce = true; Invoke("Level_Completed", 2); }
            }

        }

        if (Application.loadedLevelName == "Scene_13")
        {

            NumofEnemies.GetComponent<Text>().text = EnemyCount + " / 21";
            if (EnemyCount > 20)
            {
                if (PlayerPrefs.GetInt("Completed") < 13)
                {
                    PlayerPrefs.SetInt("Completed", 13);
                }
                if (!ShowOnce) { ShowOnce = true; Invoke("Level_Completed", 2); }
            }

        }

        if (Application.loadedLevelName == "Scene_14")
        {

            NumofEnemies.GetComponent<Text>().text = EnemyCount + " / 24";
            if (EnemyCount > 23)
            {
                if (PlayerPrefs.GetInt("Completed") < 14)
                {
                    PlayerPrefs.SetInt("Completed", 14);
                }
                if (!ShowOnce) { ShowOnce = true; Invoke("Level_Completed", 2); }
            }

        }

        if (Application.loadedLevelName == "Scene_15")
        {

            NumofEnemies.GetComponent<Text>().text = EnemyCount + " / 30";
            if (EnemyCount > 29)
            {
                if (!ShowOnce) { ShowOnce = true; Invoke("Level_Completed", 2); }
            }

        }


        // An "EmptyAmmo" pref of 1 opens the ammo offer. Resetting it to 0 right after keeps the
        // dialog from reopening on the next frame.
        if (PlayerPrefs.GetInt("EmptyAmmo") == 1)
        {
            Rewarded_dia();
            PlayerPrefs.SetInt("EmptyAmmo", 0);
        }

        // After a timer video is requested, the refilled time is read from prefs once the reward has
        // stored it, or as 0 once play resumes without one, so the next tick opens the offer again.
        // isRestart blocks any later re-reads until Show_Video_Timer clears it.
        if (Restart_timer && (PlayerPrefs.HasKey("GameTime") || Time.timeScale == 1))
        {
            if (!isRestart)
            {
                
                gameTime = PlayerPrefs.GetInt("GameTime");
                forad = false;
            }
            isRestart = true;
        }


    }

    /// <summary>
    /// Opens the ammo offer: it freezes time, hides the gameplay UI and radar, and stops the jet
    /// firing until a handler such as Cancel_Video restores them.
    /// </summary>
    void Rewarded_dia()
    {
        RewardedVideoDia.SetActive(true);
        GamePlay_UI.SetActive(false);
        Radar_Show = false;
        Time.timeScale = 0;
        PlayerJet.GetComponent<Fire_Control>().enabled = false;
    }
    
    /// <summary>
    /// Requests a rewarded video for the ammo offer. This method does not close the dialog, so time
    /// stays frozen.
    /// </summary>
    public void Show_Video()
    {
        IsGuided = true;
        IsTimer = false;
        HezapIncentivizedAD.HZA.ShowMediationIncentivisedVideoAd();
        if (PlayerPrefs.GetInt("Sound") <= 1)
        {
            Source.PlayOneShot(Button_click);
        }
    }
   
    #region  Guided
    /// <summary>
    /// Closes NotAvailDia and resumes play the same way Cancel_Video does, including writing 11 to
    /// the "Cancel" pref.
    /// </summary>
    public void Close_btn()
    {


        NotAvailDia.SetActive(false);
        GamePlay_UI.SetActive(true);
        Radar_Show = true;
        Time.timeScale = 1;
        PlayerJet.GetComponent<Fire_Control>().enabled = true;
        PlayerPrefs.SetInt("Cancel", 11);
        if (PlayerPrefs.GetInt("Sound") <= 1)
        {
            Source.PlayOneShot(Button_click);
        }
    }
    /// <summary>
    /// Declines the ammo offer: it restores time, the gameplay UI, the radar and firing, and writes
    /// 11 to the "Cancel" pref.
    /// </summary>
    public void Cancel_Video()
    {
        RewardedVideoDia.SetActive(false);
        GamePlay_UI.SetActive(true);
        Radar_Show = true;
        Time.timeScale = 1;
        PlayerJet.GetComponent<Fire_Control>().enabled = true;
        PlayerPrefs.SetInt("Cancel", 11);
        if (PlayerPrefs.GetInt("Sound") <= 1)
        {
            Source.PlayOneShot(Button_click);
        }
    }

    #endregion

    /// <summary>
    /// The out-of-time offer that GameTimer opens; it freezes play the same way the ammo offer
    /// does.
    /// </summary>
    void Rewarded_dia_Timer()
    {
        RewardedTimerDia.SetActive(true);
        GamePlay_UI.SetActive(false);
        Radar_Show = false;
        Time.timeScale = 0;
        PlayerJet.GetComponent<Fire_Control>().enabled = false;
    }

    #region Timer
    /// <summary>
    /// Requests the time refill video. Unlike Show_Video, it also arms the reload of gameTime in
    /// Update.
    /// </summary>
    public void Show_Video_Timer()
    {
        IsTimer = true;
        IsGuided = false;

        PlayerPrefs.DeleteKey("GameTime");
        HezapIncentivizedAD.HZA.ShowMediationIncentivisedVideoAd();
        // Makes Update reload gameTime from the "GameTime" pref. The reward callback writes that
        // value only when the video finishes; an earlier refill's value is cleared before the video.
        Restart_timer = true;
        isRestart = false;
        if (PlayerPrefs.GetInt("Sound") <= 1)
        {
            Source.PlayOneShot(Button_click);
        }
    }
    /// <summary>
    /// Declining the refill ends the mission. Time is set back to 1 before the Invoke, because
    /// Invoke counts in scaled time and would never fire while time is frozen. The fail dialog then
    /// opens 0.5 seconds later and freezes time again.
    /// </summary>
    public void Cancel_Video_Timer()
    {

        RewardedTimerDia.SetActive(false);
        GamePlay_UI.SetActive(true);

        Radar_Show = true;
        Time.timeScale = 1;
        PlayerJet.GetComponent<Fire_Control>().enabled = true;
        if (PlayerPrefs.GetInt("Sound") <= 1)
        {
            Source.PlayOneShot(Button_click);
        }
        Invoke("Level_Failed", 0.5f);
    }
    #endregion

    /// <summary>
    /// Update schedules this 2 seconds after the kill target is reached. Time keeps running here,
    /// so the ad call fires 0.2 seconds later, and only for build indices 3 to 15. Any open reward
    /// dialog is closed so it cannot sit over the result, and the jet's firing and audio are
    /// stopped if the jet still exists.
    /// </summary>
    public void Level_Completed()
    {
        
        Complete_dia.SetActive(true);

        GamePlay_UI.SetActive(false);
        Radar_Show = false;

        if ((Application.loadedLevel > 2) && (Application.loadedLevel < 16))
        {
            Invoke("show_Complete_Ad", 0.2f);
        }

         F3DFXController.instance.IsShake = false;

        if (RewardedVideoDia.activeInHierarchy)
        {
            RewardedVideoDia.SetActive(false);
        }
        if (RewardedTimerDia.activeInHierarchy)
        {
            RewardedTimerDia.SetActive(false);
        }
        if (PlayerJet != null)
        {
            PlayerJet.GetComponent<Fire_Control>().enabled = false;
            PlayerJet.GetComponent<AudioSource>().enabled = false;
        }

    }

    /// <summary>
    /// Does the same cleanup as Level_Completed but also freezes time, which stops GameTimer as
    /// well.
    /// </summary>
    public void Level_Failed()
    {
        
        Fail_dia.SetActive(true);

        GamePlay_UI.SetActive(false);
        // Time is frozen here. Because Invoke waits in scaled time, the fail ad is shown at once.
        Time.timeScale = 0;
        Radar_Show = false;

        if ((Application.loadedLevel > 2) && (Application.loadedLevel < 16))
        {
            show_Fail_Ad();
        }

         F3DFXController.instance.IsShake = false;

        if (RewardedVideoDia.activeInHierarchy)
        {
            RewardedVideoDia.SetActive(false);
        }
        if (RewardedTimerDia.activeInHierarchy)
        {
            RewardedTimerDia.SetActive(false);
        }
        if (PlayerJet != null)
        {
            PlayerJet.GetComponent<Fire_Control>().enabled = false;
            PlayerJet.GetComponent<AudioSource>().enabled = false;
        }
        
    }

    /// <summary>
    /// Clearing isPaused stops the clock in GameTimer and makes the next Escape call Resume_btn.
    /// The pause ad is requested before the banner is shown.
    /// </summary>
    public void GamePaused() 
    {
        
        GamePlay_UI.SetActive(false);
        Pause_dia.SetActive(true);

        Radar_Show = false;
        Time.timeScale = 0;
        isPaused = false;

        F3DFXController.instance.IsShake = false;
        if (PlayerJet != null)
        {
            PlayerJet.GetComponent<Fire_Control>().enabled = false;
            PlayerJet.GetComponent<AudioSource>().enabled = false;
        }
        if (PlayerPrefs.GetInt("Sound") <= 1)
        {
            Source.PlayOneShot(Button_click);
        }

        AdsManager.Instance.PauseAD();
        AdsManager.Instance.showBanner();

    }
    /// <summary>
    /// Opens the controller dialog from the pause screen. The banner is hidden here, and
    /// ControllerDia_Close brings it back.
    /// </summary>
    public void Setting_btn()
    {
        Controller_dia.SetActive(true);
        AdsManager.Instance.hideBanner();
    }

    /// <summary>
    /// Time is reset before the reload so the reloaded scene does not carry over the frozen
    /// Time.timeScale left by the pause or fail dialog.
    /// </summary>
    public void Restart_btn()
    {
        Time.timeScale = 1;
        Application.LoadLevel(Application.loadedLevel);
        Time.timeScale = 1;
        if (PlayerPrefs.GetInt("Sound") <= 1)
        {
            Source.PlayOneShot(Button_click);
        }
    }

    /// <summary>
    /// Undoes GamePaused: setting isPaused lets GameTimer count again and makes the next Escape
    /// pause. The jet's AudioSource is always re-enabled, and then the "Sound" pref is applied to
    /// the three tagged sources, so a value of 2 mutes them again.
    /// </summary>
    public void Resume_btn()
    {
        Radar_Show = true;
        Time.timeScale = 1;
        Pause_dia.SetActive(false);

        GamePlay_UI.SetActive(true);

        isPaused = true;
        if (PlayerPrefs.GetInt("Control") == 2)
        {
            if (Control_Manager.CM.JoyStick != null)
                Control_Manager.CM.JoyStick.SetActive(true);
        }
       
        if (PlayerJet != null)
        {
            PlayerJet.GetComponent<Fire_Control>().enabled = true;
            PlayerJet.GetComponent<AudioSource>().enabled = true;
        }

        AdsManager.Instance.hideBanner();
        if (PlayerPrefs.GetInt("Sound") <= 1)
        {
            Source.PlayOneShot(Button_click);
        }

        if (PlayerPrefs.GetInt("Sound") == 2)
        {
            Gameplay_Sound.GetComponent<AudioSource>().enabled = false;
            Gameplay_Sound1.GetComponent<AudioSource>().enabled = false;
            Gameplay_Sound2.GetComponent<AudioSource>().enabled = false;
        }
        if (PlayerPrefs.GetInt("Sound") == 1)
        {
            Gameplay_Sound.GetComponent<AudioSource>().enabled = true;
            Gameplay_Sound1.GetComponent<AudioSource>().enabled = true;
            Gameplay_Sound2.GetComponent<AudioSource>().enabled = true;
        }
    }

    /// <summary>
    /// Time.timeScale is global and survives scene loads, so it is reset here after leaving from
    /// the frozen pause or fail dialog.
    /// </summary>
    public void Menu_btn()
    {
        Application.LoadLevel("Main_Menu");
        Time.timeScale = 1;
        if (PlayerPrefs.GetInt("Sound") <= 1)
        {
            Source.PlayOneShot(Button_click);
        }
    }

    /// <summary>
    /// Goes to level selection, not straight to the next scene; time is reset the same way as in
    /// Menu_btn.
    /// </summary>
    public void Next_btn()
    {
        Application.LoadLevel("Level_Selection");
        Time.timeScale = 1;
        if (PlayerPrefs.GetInt("Sound") <= 1)
        {
            Source.PlayOneShot(Button_click);
        }
    }


    public void get_true()
    {
        Ok_button.SetActive(true);
    }

    /// <summary>
    /// Level_Completed calls this through Invoke, while Level_Failed calls show_Fail_Ad directly.
    /// Both show the banner and then request their ad.
    /// </summary>
    void show_Complete_Ad()
    {
        AdsManager.Instance.showBanner();
        AdsManager.Instance.LevelCompleteAD();

    }

    void show_Fail_Ad()
    {

        AdsManager.Instance.showBanner();
        AdsManager.Instance.LevelFailAd();
    }

    /// <summary>
    /// Starts the flight from the tap-to-play prompt by showing the jet and hiding the prompt.
    /// </summary>
    public void Start_Game()
    {
        PlayerJet.SetActive(true);
        tapToplay.SetActive(false);
    }



    /// <summary>
    /// Counts down one second per call while isPaused is true. For example, gameTime 125 becomes
    /// 124, which gives minutes 2 and seconds 124 - 120 = 4, shown as "2 : 04".
    /// </summary>
    public void GameTimer()
    {
        string timer_text = null;

        if (isPaused)
        {
            gameTime--;

            int minutes = Mathf.FloorToInt(gameTime / 60f);
            int seconds = Mathf.FloorToInt(gameTime - minutes * 60);

            timer_text = string.Format("{0:0} : {1:00}", minutes, seconds);

        }

        // When the clock passes zero, for example when 0 becomes -1, the text is forced to a red
        // "00:00" instead of the formatted value. forad is latched even if the ammo offer is open
        // and the timer offer is skipped, so later ticks do not open it.
        if (gameTime < 0)
        {
            if (!forad)
            {
                
                    txtTimer.text = "00:00";
                    txtTimer.color = Color.red;
                    forad = true;
                    if (!RewardedVideoDia.activeInHierarchy)
                    {
                        Rewarded_dia_Timer();
                    }
                
                
            }
        }
        else
        {
            // The text updates only on ticks that counted, so a paused clock keeps its last shown
            // value.
            if (isPaused)
            {
                txtTimer.text = timer_text;
            }
        }
       
        
    }



    #region UnityAds

    #region Guided

    /// <summary>
    /// Guided ammo reward through Unity Ads. It plays the default placement if one is ready and
    /// otherwise only logs. Only a Finished result refills ammo; any other result gives nothing.
    /// </summary>
    public void ShowRewardedADGuided()
    {
        if (Advertisement.IsReady())
        {
            ShowOptions options = new ShowOptions();
            options.resultCallback = result =>
            {

                Debug.Log(result.ToString());
                if (result == ShowResult.Finished)
                {

                    Debug.Log("Watched full Video . Result was :: " + result);
                    // The ammo is stored in the "RemainingAmmo" pref and read back, so the
                    // launcher's current and maximum ammo both become 5 and its label shows "5".
                    PlayerPrefs.SetInt("RemainingAmmo", 5);
                    WeaponLauncher.WP.NumofAmmo.text = string.Empty + 5;
                    WeaponLauncher.WP.Ammo = PlayerPrefs.GetInt("RemainingAmmo");
                    WeaponLauncher.WP.AmmoMax = PlayerPrefs.GetInt("RemainingAmmo");
                }
                else
                {
                    Debug.Log("No award given. Result was :: " + result);
                }
            };

            Advertisement.Show(null, options);

        }
        else
        {
            Debug.Log("UnityAD Failed to Fetch");
        }
    }

	#endregion


    #region Timer

    /// <summary>
    /// Writes the refill time to the "GameTime" pref, the value Update reads back into gameTime.
    /// Scenes 1 to 3 get 300 seconds, and each later scene gets 10 less, down to 230 for Scene_10.
    /// Other scenes get no key written.
    /// </summary>
    public void ShowRewardedADTime()
    {
        if (Advertisement.IsReady())
        {
            ShowOptions options = new ShowOptions();
            options.resultCallback = result =>
            {

                Debug.Log(result.ToString());
                if (result == ShowResult.Finished)
                {

                    Debug.Log("Watched full Video . Result was :: " + result);
                    if (Application.loadedLevelName == "Scene_1")
                    {
                        PlayerPrefs.SetInt("GameTime", 300);
                    }

                    if (Application.loadedLevelName == "Scene_2")
                    {

                        PlayerPrefs.SetInt("GameTime", 300);


                    }

                    if (Application.loadedLevelName == "Scene_3")
                    {

                        PlayerPrefs.SetInt("GameTime", 300);

                    }

                    if (Application.loadedLevelName == "Scene_4")
                    {

                        PlayerPrefs.SetInt("GameTime", 290);

                    }

                    if (Application.loadedLevelName == "Scene_5")
                    {

                        PlayerPrefs.SetInt("GameTime", 280);

                    }

                    if (Application.loadedLevelName == "Scene_6")
                    {

                        PlayerPrefs.SetInt("GameTime", 270);

                    }

                    if (Application.loadedLevelName == "Scene_7")
                    {

                        PlayerPrefs.SetInt("GameTime", 260);

                    }

                    if (Application.loadedLevelName == "Scene_8")
                    {

                        PlayerPrefs.SetInt("GameTime", 250);

                    }
                    if (Application.loadedLevelName == "Scene_9")
                    {

                        PlayerPrefs.SetInt("GameTime", 240);

                    }
                    if (Application.loadedLevelName == "Scene_10")
                    {

                        PlayerPrefs.SetInt("GameTime", 230);

                    }
                }
                else
                {
                    Debug.Log("No award given. Result was :: " + result);
                }
            };

            Advertisement.Show(null, options);

        }
        else
        {
            Debug.Log("UnityAD Failed to Fetch");
        }
    }
	#endregion

    #endregion

}
