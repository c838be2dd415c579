/*
 * Runs rewarded video ads, trying Unity Ads first and the Heyzap SDK second, and turns a fully
 * watched video into an in-game reward. The reward depends on flags read from UI_Manager.UM:
 * IsGuided refills guided ammo to 5 through WeaponLauncher.WP, and IsTimer resets the level clock
 * to a per-scene value. Both are written to PlayerPrefs ("RemainingAmmo", "GameTime") before being
 * read back into the live objects. Start must run first, since it publishes the instance as HZA,
 * prefetches a Heyzap ad and registers the Heyzap result listener.
 * ShowMediationIncentivisedVideoAd is the entry point, and every result path that handles a reward
 * closes the reward dialog and resumes play.
 */
using UnityEngine;
using Heyzap;
using System;
using UnityEngine.Advertisements;
using UnityEngine.UI;


/// <summary>
/// One instance is expected in the scene; Heyzap results are only handled after its Start has
/// registered the listener.
/// </summary>
public class HezapIncentivizedAD : MonoBehaviour
{
    private string temp;

    /// <summary>
    /// Placement id passed to Advertisement.Show; it must match a rewarded placement configured for
    /// the Unity Ads project.
    /// </summary>
    private string zoneId = "rewardedVideo";

    /// <summary>
    /// Static handle for UI buttons and other scripts; it stays null until Start has run on the
    /// instance.
    /// </summary>
    public static HezapIncentivizedAD HZA;

    private int counter;


    // Use this for initialization
    void Start () {
        HZA = this;


        HZIncentivizedAd.Fetch();  // This method is necessary only to deal with potential IncentivizedAd.State.INCOMPLETE
                                          // if the user played through a video but safely closed the ad using the X button on
                                          // some video formats or at the end of the video.  If you plan to call HZIncentivizedAd.Show()
                                          // whenever it's available, you may omit this line.

        HZIncentivizedAd.AdDisplayListener listener = delegate (string adState, string adTag) {
            // adState is a plain string from Heyzap, so the match is exact and case-sensitive. In
            // this completed branch IsGuided wins over IsTimer because of the else-if, and when
            // neither flag is set the completed result changes nothing.
            if (adState.Equals("incentivized_result_complete")) {

                if (UI_Manager.UM.IsGuided)
                {
                    // The value is stored and then read back, so Ammo and AmmoMax both end at 5
                    // and the refill survives a restart through PlayerPrefs.
                    PlayerPrefs.SetInt("RemainingAmmo", 5);

                    // The label is set from the literal rather than from Ammo, so it must be kept
                    // in step with the value stored above.
                    WeaponLauncher.WP.NumofAmmo.text = "" + 5;

                    WeaponLauncher.WP.Ammo = PlayerPrefs.GetInt("RemainingAmmo");

                    WeaponLauncher.WP.AmmoMax = PlayerPrefs.GetInt("RemainingAmmo");

                    // This closes the ammo offer dialog, shows the HUD and radar, sets timeScale
                    // to 1 so frame-based time runs again, and lets the jet fire. The timer branch
                    // and both failure paths repeat the same steps.
                    UI_Manager.UM.RewardedVideoDia.SetActive(false);

                    UI_Manager.UM.GamePlay_UI.SetActive(true);

                    UI_Manager.UM.Radar_Show = true;

                    Time.timeScale = 1;

                    UI_Manager.UM.PlayerJet.GetComponent<Fire_Control>().enabled = true;



                }


                else if (UI_Manager.UM.IsTimer)
                {

                    // Each scene check is a separate if, and only the one matching the loaded
                    // scene name runs. Scene_1 to Scene_3 get 300 seconds, then each later scene
                    // gets 10 less: Scene_4 gets 290, Scene_9 gets 240, Scene_15 gets 180. In any
                    // other scene the clock and its label are left as they were.
                    if (Application.loadedLevelName == "Scene_1")
                    {
                        PlayerPrefs.SetInt("GameTime", 300);

                        // Reading the value back from PlayerPrefs keeps gameTime equal to what was
                        // just saved.
                        UI_Manager.UM.gameTime = PlayerPrefs.GetInt("GameTime");

                        // Concatenating with an empty string turns the integer into the label
                        // text.
                        UI_Manager.UM.txtTimer.text = "" + UI_Manager.UM.gameTime;

                    }

                    if (Application.loadedLevelName == "Scene_2")
                    {
                        PlayerPrefs.SetInt("GameTime", 300);

                        UI_Manager.UM.gameTime = PlayerPrefs.GetInt("GameTime");

                        UI_Manager.UM.txtTimer.text = "" + UI_Manager.UM.gameTime;

                    }

                    if (Application.loadedLevelName == "Scene_3")
                    {
                        PlayerPrefs.SetInt("GameTime", 300);

                        UI_Manager.UM.gameTime = PlayerPrefs.GetInt("GameTime");

                        UI_Manager.UM.txtTimer.text = "" + UI_Manager.UM.gameTime;

                    }


                    if (Application.loadedLevelName == "Scene_4")
                    {
                        PlayerPrefs.SetInt("GameTime", 290);

                        UI_Manager.UM.gameTime = PlayerPrefs.GetInt("GameTime");

                        UI_Manager.UM.txtTimer.text = "" + UI_Manager.UM.gameTime;

                    }

                    if (Application.loadedLevelName == "Scene_5")
                    {
                        PlayerPrefs.SetInt("GameTime", 280);

                        UI_Manager.UM.gameTime = PlayerPrefs.GetInt("GameTime");

                        UI_Manager.UM.txtTimer.text = "" + UI_Manager.UM.gameTime;

                    }

                    if (Application.loadedLevelName == "Scene_6")
                    {
                        PlayerPrefs.SetInt("GameTime", 270);

                        UI_Manager.UM.gameTime = PlayerPrefs.GetInt("GameTime");

                        UI_Manager.UM.txtTimer.text = "" + UI_Manager.UM.gameTime;

                    }


                    if (Application.loadedLevelName == "Scene_7")
                    {
                        PlayerPrefs.SetInt("GameTime", 260);

                        UI_Manager.UM.gameTime = PlayerPrefs.GetInt("GameTime");

                        UI_Manager.UM.txtTimer.text = "" + UI_Manager.UM.gameTime;

                    }


                    if (Application.loadedLevelName == "Scene_8")
                    {
                        PlayerPrefs.SetInt("GameTime", 250);

                        UI_Manager.UM.gameTime = PlayerPrefs.GetInt("GameTime");

                        UI_Manager.UM.txtTimer.text = "" + UI_Manager.UM.gameTime;

                    }


                    if (Application.loadedLevelName == "Scene_9")
                    {
                        PlayerPrefs.SetInt("GameTime", 240);

                        UI_Manager.UM.gameTime = PlayerPrefs.GetInt("GameTime");

                        UI_Manager.UM.txtTimer.text = "" + UI_Manager.UM.gameTime;

                    }


                    if (Application.loadedLevelName == "Scene_10")
                    {
                        PlayerPrefs.SetInt("GameTime", 230);

                        UI_Manager.UM.gameTime = PlayerPrefs.GetInt("GameTime");

                        UI_Manager.UM.txtTimer.text = "" + UI_Manager.UM.gameTime;

                    }


                    if (Application.loadedLevelName == "Scene_11")
                    {
                        PlayerPrefs.SetInt("GameTime", 220);

                        UI_Manager.UM.gameTime = PlayerPrefs.GetInt("GameTime");

                        UI_Manager.UM.txtTimer.text = "" + UI_Manager.UM.gameTime;

                    }


                    if (Application.loadedLevelName == "Scene_12")
                    {
                        PlayerPrefs.SetInt("GameTime", 210);

                        UI_Manager.UM.gameTime = PlayerPrefs.GetInt("GameTime");

                        UI_Manager.UM.txtTimer.text = "" + UI_Manager.UM.gameTime;

                    }

                    if (Application.loadedLevelName == "Scene_13")
                    {
                        PlayerPrefs.SetInt("GameTime", 200);

                        UI_Manager.UM.gameTime = PlayerPrefs.GetInt("GameTime");

                        UI_Manager.UM.txtTimer.text = "" + UI_Manager.UM.gameTime;

                    }


                    if (Application.loadedLevelName == "Scene_14")
                    {
                        PlayerPrefs.SetInt("GameTime", 190);

                        UI_Manager.UM.gameTime = PlayerPrefs.GetInt("GameTime");

                        UI_Manager.UM.txtTimer.text = "" + UI_Manager.UM.gameTime;

                    }


                    if (Application.loadedLevelName == "Scene_15")
                    {
                        PlayerPrefs.SetInt("GameTime", 180);

                        UI_Manager.UM.gameTime = PlayerPrefs.GetInt("GameTime");

                        UI_Manager.UM.txtTimer.text = "" + UI_Manager.UM.gameTime;

                    }

                    // The timer label colour goes back to white here. The same reset runs on the
                    // incomplete path, so the label never keeps the colour it had while the offer
                    // was open.
                    UI_Manager.UM.RewardedTimerDia.SetActive(false);

                    UI_Manager.UM.GamePlay_UI.SetActive(true);

                    UI_Manager.UM.Radar_Show = true;

                    UI_Manager.UM.txtTimer.color = Color.white;

                    Time.timeScale = 1;

                    UI_Manager.UM.PlayerJet.GetComponent<Fire_Control>().enabled = true;

                }



            }


            // This is a separate if, not an else, and it grants nothing. Unlike the completed
            // branch, it checks IsGuided and IsTimer on their own, so if both are set both dialogs
            // close before play resumes.
            if (adState.Equals("incentivized_result_incomplete")) {
                // Ad started but was dismissed before the video reward could be earned

                if (UI_Manager.UM.IsGuided)
                {
                    UI_Manager.UM.RewardedVideoDia.SetActive(false);
                }

                if (UI_Manager.UM.IsTimer)
                {
                    UI_Manager.UM.RewardedTimerDia.SetActive(false);

                    UI_Manager.UM.txtTimer.color = Color.white;

                }

                // These steps run whichever flags are set, so the HUD, radar, time scale and
                // firing are restored even when no reward dialog was open.
                UI_Manager.UM.GamePlay_UI.SetActive(true);

                UI_Manager.UM.Radar_Show = true;

                Time.timeScale = 1;

                UI_Manager.UM.PlayerJet.GetComponent<Fire_Control>().enabled = true;

            }
        };

        // Pass in the callback method declared above
        HZIncentivizedAd.SetDisplayListener(listener);

    }
	
	// Update is called once per frame
	void Update () {
    }


    /// <summary>
    /// Providers are tried in a fixed order: Unity Ads when ready, then a Heyzap ad if one is
    /// loaded. If neither has an ad, a not-available dialog is shown. Heyzap results come back
    /// through the listener registered in Start, and Unity Ads results come back through the
    /// callback built in unityRewardedVideo.
    /// </summary>
    public void ShowMediationIncentivisedVideoAd()
    {

        // Readiness is checked again inside unityRewardedVideo, so its not-ready branch only runs
        // if the ad stops being ready between the two checks.
        if (Advertisement.IsReady())
        {

            unityRewardedVideo();

        }

        else if (HZIncentivizedAd.IsAvailable() == true)
        {
            // Show returns before the video ends, and the reward is applied later in the listener.
            HZIncentivizedAd.Show(); // You can also provide an optional tag parameter here such as HZIncentivizedAd.show('MyMenuScreen');
        }
        else
        {

            // Both reward dialogs are closed here, but the time scale, HUD and Fire_Control are
            // not touched. What happens next depends on how the not-available dialog is dismissed.
            UI_Manager.UM.NotAvailDia.SetActive(true);

            if (UI_Manager.UM.RewardedVideoDia.activeInHierarchy == true)
            {
                UI_Manager.UM.RewardedVideoDia.SetActive(false);
            }

            if (UI_Manager.UM.RewardedTimerDia.activeInHierarchy == true)
            {
                UI_Manager.UM.RewardedTimerDia.SetActive(false);
            }


        }
    }





    /// <summary>
    /// Shows a Unity Ads rewarded video and handles its result in a callback, granting the same
    /// reward the Heyzap listener grants for a completed view. It is public, so a button can call
    /// it directly and skip the Heyzap fallback.
    /// </summary>
    public void unityRewardedVideo()
    {
        if (Advertisement.IsReady())
        {
            // The callback runs after the ad closes, not at this line. Any code after
            // Advertisement.Show runs before the player has seen the video.
            var options = new ShowOptions
            {
                resultCallback = result => {
                    // The raw result (Finished, Skipped or Failed) is logged first so every
                    // outcome shows up in the log.
                    Debug.Log(result.ToString());
                    // Only a fully watched video earns a reward. Skipped and Failed reach the
                    // else, which only logs.
                    if (result == ShowResult.Finished)
                    {

                        Debug.Log("Watched full Video . Result was :: " + result);

                        // IsGuided is checked first, as in the Heyzap listener, so the ammo refill
                        // wins if both flags are set.
                        if (UI_Manager.UM.IsGuided)
                        {
                            // This stores 5 and reads it back, so Ammo, AmmoMax and the saved
                            // value all agree at 5.
                            PlayerPrefs.SetInt("RemainingAmmo", 5);

                            WeaponLauncher.WP.NumofAmmo.text = "" + 5;

                            WeaponLauncher.WP.Ammo = PlayerPrefs.GetInt("RemainingAmmo");

                            WeaponLauncher.WP.AmmoMax = PlayerPrefs.GetInt("RemainingAmmo");

                            UI_Manager.UM.RewardedVideoDia.SetActive(false);

                            UI_Manager.UM.GamePlay_UI.SetActive(true);

                            UI_Manager.UM.Radar_Show = true;

                            Time.timeScale = 1;

                            UI_Manager.UM.PlayerJet.GetComponent<Fire_Control>().enabled = true;



                        }


                        else if (UI_Manager.UM.IsTimer)
                        {

                            // The per-scene values match the Heyzap table: 300 for Scene_1 to
                            // Scene_3, then 10 less for each later scene, down to 180 for
                            // Scene_15. Changing one value means changing both tables.
                            if (Application.loadedLevelName == "Scene_1")
                            {
                                PlayerPrefs.SetInt("GameTime", 300);

                                UI_Manager.UM.gameTime = PlayerPrefs.GetInt("GameTime");

                                UI_Manager.UM.txtTimer.text = "" + UI_Manager.UM.gameTime;

                            }

                            if (Application.loadedLevelName == "Scene_2")
                            {
                                PlayerPrefs.SetInt("GameTime", 300);

                                UI_Manager.UM.gameTime = PlayerPrefs.GetInt("GameTime");

                                UI_Manager.UM.txtTimer.text = "" + UI_Manager.UM.gameTime;

                            }

                            if (Application.loadedLevelName == "Scene_3")
                            {
                                PlayerPrefs.SetInt("GameTime", 300);

                                UI_Manager.UM.gameTime = PlayerPrefs.GetInt("GameTime");

                                UI_Manager.UM.txtTimer.text = "" + UI_Manager.UM.gameTime;

                            }


                            if (Application.loadedLevelName == "Scene_4")
                            {
                                PlayerPrefs.SetInt("GameTime", 290);

                                UI_Manager.UM.gameTime = PlayerPrefs.GetInt("GameTime");

                                UI_Manager.UM.txtTimer.text = "" + UI_Manager.UM.gameTime;

                            }

                            if (Application.loadedLevelName == "Scene_5")
                            {
                                PlayerPrefs.SetInt("GameTime", 280);

                                UI_Manager.UM.gameTime = PlayerPrefs.GetInt("GameTime");

                                UI_Manager.UM.txtTimer.text = "" + UI_Manager.UM.gameTime;

                            }

                            if (Application.loadedLevelName == "Scene_6")
                            {
                                PlayerPrefs.SetInt("GameTime", 270);

                                UI_Manager.UM.gameTime = PlayerPrefs.GetInt("GameTime");

                                UI_Manager.UM.txtTimer.text = "" + UI_Manager.UM.gameTime;

                            }


                            if (Application.loadedLevelName == "Scene_7")
                            {
                                PlayerPrefs.SetInt("GameTime", 260);

                                UI_Manager.UM.gameTime = PlayerPrefs.GetInt("GameTime");

                                UI_Manager.UM.txtTimer.text = "" + UI_Manager.UM.gameTime;

                            }


                            if (Application.loadedLevelName == "Scene_8")
                            {
                                PlayerPrefs.SetInt("GameTime", 250);

                                UI_Manager.UM.gameTime = PlayerPrefs.GetInt("GameTime");

                                UI_Manager.UM.txtTimer.text = "" + UI_Manager.UM.gameTime;

                            }


                            if (Application.loadedLevelName == "Scene_9")
                            {
                                PlayerPrefs.SetInt("GameTime", 240);

                                UI_Manager.UM.gameTime = PlayerPrefs.GetInt("GameTime");

                                UI_Manager.UM.txtTimer.text = "" + UI_Manager.UM.gameTime;

                            }


                            if (Application.loadedLevelName == "Scene_10")
                            {
                                PlayerPrefs.SetInt("GameTime", 230);

                                UI_Manager.UM.gameTime = PlayerPrefs.GetInt("GameTime");

                                UI_Manager.UM.txtTimer.text = "" + UI_Manager.UM.gameTime;

                            }


                            if (Application.loadedLevelName == "Scene_11")
                            {
                                PlayerPrefs.SetInt("GameTime", 220);

                                UI_Manager.UM.gameTime = PlayerPrefs.GetInt("GameTime");

                                UI_Manager.UM.txtTimer.text = "" + UI_Manager.UM.gameTime;

                            }


                            if (Application.loadedLevelName == "Scene_12")
                            {
                                PlayerPrefs.SetInt("GameTime", 210);

                                UI_Manager.UM.gameTime = PlayerPrefs.GetInt("GameTime");

                                UI_Manager.UM.txtTimer.text = "" + UI_Manager.UM.gameTime;

                            }

                            if (Application.loadedLevelName == "Scene_13")
                            {
                                PlayerPrefs.SetInt("GameTime", 200);

                                UI_Manager.UM.gameTime = PlayerPrefs.GetInt("GameTime");

                                UI_Manager.UM.txtTimer.text = "" + UI_Manager.UM.gameTime;

                            }


                            if (Application.loadedLevelName == "Scene_14")
                            {
                                PlayerPrefs.SetInt("GameTime", 190);

                                UI_Manager.UM.gameTime = PlayerPrefs.GetInt("GameTime");

                                UI_Manager.UM.txtTimer.text = "" + UI_Manager.UM.gameTime;

                            }


                            if (Application.loadedLevelName == "Scene_15")
                            {
                                PlayerPrefs.SetInt("GameTime", 180);

                                UI_Manager.UM.gameTime = PlayerPrefs.GetInt("GameTime");

                                UI_Manager.UM.txtTimer.text = "" + UI_Manager.UM.gameTime;

                            }

                            // These steps close the timer offer, resume play and reset the label
                            // colour, the same as the Heyzap completed path.
                            UI_Manager.UM.RewardedTimerDia.SetActive(false);

                            UI_Manager.UM.GamePlay_UI.SetActive(true);

                            UI_Manager.UM.Radar_Show = true;

                            UI_Manager.UM.txtTimer.color = Color.white;

                            Time.timeScale = 1;

                            UI_Manager.UM.PlayerJet.GetComponent<Fire_Control>().enabled = true;

                        }




                    }
                    else
                    {
                        // The reward dialog, time scale and HUD are left as they were when the
                        // video was skipped or failed.
                        Debug.Log("No award given. Result was :: " + result);

                    }

                    
                }
            };

            // zoneId selects the rewarded placement, and options carries the result callback
            // above.
            Advertisement.Show(zoneId, options);
        }
        else
        {
            // Without an ad the player is returned to play with no reward, using the same steps as
            // the Heyzap incomplete path.
            Debug.Log("UnityAD Failed to Fetch");

            if (UI_Manager.UM.IsGuided)
            {
                UI_Manager.UM.RewardedVideoDia.SetActive(false);
            }

            // This checks IsTimer on its own, not with else, so both dialogs close when both flags
            // are set.
            if (UI_Manager.UM.IsTimer)
            {
                UI_Manager.UM.RewardedTimerDia.SetActive(false);

                UI_Manager.UM.txtTimer.color = Color.white;

            }

            // These run whatever the flags are, so play always resumes when Unity Ads was not
            // ready.
            UI_Manager.UM.GamePlay_UI.SetActive(true);

            UI_Manager.UM.Radar_Show = true;

            Time.timeScale = 1;

            UI_Manager.UM.PlayerJet.GetComponent<Fire_Control>().enabled = true;
        }

    }




}
