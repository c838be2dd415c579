/*
 * Checks the main menu scene through clicks, key presses and timed waits, then reads the saved
 * PlayerPrefs and the active objects. The tests cover the Play splash and its ad, the settings and
 * help pages with the banner, and the exit dialog. They also cover Escape handling, the share and
 * more buttons, the saved sound and music codes, and the menu jet. Sound is saved as 1 for on and
 * 2 for off, and music as 11 for on and 12 for off.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : GameTest
{
    /// <summary>
    /// Name of the jet's animation state; the Animation indexer finds the state by this exact
    /// string.
    /// </summary>
    const string JetClip = "Armature.002|Armature.002|Armature.002|Action|Armature.002|Action";

    /// <summary>
    /// Looks the manager up on each call, so after a reload the assertions read the new scene's
    /// instance.
    /// </summary>
    static Game_Sound_manager Sounds()
    {
        return Object.FindObjectOfType<Game_Sound_manager>();
    }

    [Fact]
    public void Play_SplashShowsAdThenLoadsLevelSelection()
    {
        Load(0);
        Run("wait 0.1", "click Menu_Manager.Play_btn");
        Assert.NotNull(Active("Loading_Splash"));
        Assert.Null(Active("Menu_UI"));

        // Waits count from the click: there is no ad at 1.9 s, the interstitial appears by 2.1 s
        // while the menu is still loaded, and Level_Selection is loaded by 4.1 s.
        Run("wait 1.9");
        Assert.DoesNotContain("ShowInterstitail", Output.ToString());
        Run("wait 0.2");
        Assert.Contains("AdsManager: ShowInterstitail", Output.ToString());
        Assert.Equal("Main_Menu", Application.loadedLevelName);
        Run("wait 2");
        Assert.Equal("Level_Selection", Application.loadedLevelName);
        NoException();
    }

    [Fact]
    public void Settings_HelpPagesHideBannerAndBackShowsIt()
    {
        Load(0);
        Run("wait 0.1", "click Menu_Manager.Setting_btn");
        Assert.NotNull(Active("Setting_dia"));
        Assert.Equal(1, Active("MenuBar").GetComponent<Animator>().GetInteger("Bar"));

        Run("click Menu_Manager.SimpleHelpbtn");
        Assert.NotNull(Active("SimpleHelp"));
        Assert.Null(Active("SettingBG"));
        // The help pages hide the banner, and Back brings it back together with Menu_UI.
        Assert.False(AdsManager.Instance.BannerShown);
        Run("click Menu_Manager.GamePadeHelpbtn");
        Assert.NotNull(Active("GamePadHelp"));
        Assert.Null(Active("SimpleHelp"));

        Run("click Menu_Manager.Back_btn");
        Assert.Null(Active("Setting_dia"));
        Assert.NotNull(Active("Menu_UI"));
        Assert.True(AdsManager.Instance.BannerShown);

        // Close_anim sets the dialog animator's Close to 2, and the dialog is gone between 0.4 and
        // 0.6 s later.
        Run("click Menu_Manager.Setting_btn", "click Menu_Manager.Close_anim", "wait 0.4");
        Assert.Equal(2, Active("Setting_dia").GetComponent<Animator>().GetInteger("Close"));
        Run("wait 0.2");
        Assert.Null(Active("Setting_dia"));
        Assert.NotNull(Active("Menu_UI"));
        NoException();
    }

    [Fact]
    public void Exit_EscapeOpensDialogExitNoClosesExitYesQuits()
    {
        Load(0);
        Run("wait 0.1", "key Escape", "wait 0.5");
        Assert.NotNull(Active("Exit_dia"));
        Assert.Null(Active("Menu_UI"));
        Assert.Contains("AdsManager: QuitAD", Output.ToString());

        Run("click Menu_Manager.Exit_No");
        Assert.Null(Active("Exit_dia"));
        Assert.NotNull(Active("Menu_UI"));

        Run("click Menu_Manager.Exit_btn", "click Menu_Manager.Exit_Yes");
        Assert.True(EngineHost.QuitRequested);
        NoException();
    }

    // Escape closes what is open; while the loading splash is up it does nothing.
    [Theory]
    [InlineData("Setting_btn", "Setting_dia", false)]
    [InlineData("Exit_btn", "Exit_dia", false)]
    [InlineData("Play_btn", "Loading_Splash", true)]
    public void Escape_ClosesOpenDialogButNotTheSplash(string button, string dialog, bool stays)
    {
        Load(0);
        // Escape comes 0.1 s after the dialog opens, and the result is read 0.6 s later; in the
        // splash row the splash must still be up.
        Run("wait 0.1", "click Menu_Manager." + button, "wait 0.1", "key Escape", "wait 0.6");

        Assert.Equal(stays, Active(dialog) != null);
        // Checks that Escape did not fall through to open the exit dialog; in the Exit_btn row
        // this also shows that the dialog was closed.
        Assert.Null(Active("Exit_dia"));
    }

    [Fact]
    public void ShareAndMore_ShareTheStorePageAndOpenTheDeveloperPage()
    {
        Load(0);
        Run("wait 0.1", "click Menu_Manager.Share_btn", "click Menu_Manager.More_btn");

        Assert.Contains("Share: Futuristic Air Assault https://store.example/apps/details?id=com.example.airassault", Output.ToString());
        Assert.Contains("OpenURL: https://store.example/apps/dev?id=0000000000", Output.ToString());
        NoException();
    }

    [Fact]
    public void SoundAndMusic_SwitchOffSaveAndRestoreOnNextLoad()
    {
        Load(0);
        // The 2 s wait first lets the jet's engine sound come on, so the check after the clicks
        // shows that the sound switch turns it off.
        Run("wait 2", "click Game_Sound_manager.manage_sound", "click Game_Sound_manager.manage_music");
        Assert.False(Active("Menu_Jet").GetComponent<AudioSource>().enabled);   // on since 1.8 s
        Assert.Equal(2, PlayerPrefs.GetInt("Sound"));
        Assert.Equal(12, PlayerPrefs.GetInt("Music"));
        Assert.Null(Active("Menu_Sound"));
        Assert.Null(Active("Menu_Music"));
        Assert.Same(Sounds().SoundOffImage, Sounds().Sound_btn.image.sprite);
        Assert.Same(Sounds().MusicOffImage, Sounds().Music_btn.image.sprite);

        // Reloading the scene must restore the off state from the saved codes alone, with no
        // click.
        Load(0);
        Assert.Null(Active("Menu_Sound"));
        Assert.Null(Active("Menu_Music"));
        Assert.False(Active("Menu_Jet").GetComponent<AudioSource>().enabled);
        Assert.Same(Sounds().SoundOffImage, Sounds().Sound_btn.image.sprite);

        // Clicking again turns both back on, saves 1 and 11, and re-enables the jet's engine sound
        // at once.
        Run("wait 0.1", "click Game_Sound_manager.manage_sound", "click Game_Sound_manager.manage_music");
        Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
        Assert.Equal(11, PlayerPrefs.GetInt("Music"));
        Assert.True(Active("Menu_Jet").GetComponent<AudioSource>().enabled);
        Assert.NotNull(Active("Menu_Sound"));
        Assert.NotNull(Active("Menu_Music"));
        Assert.Same(Sounds().MusicOnImage, Sounds().Music_btn.image.sprite);
        NoException();
    }

    // Saved "on" codes turn the sprites and the jet's sound on at Awake; no saved code leaves the scene as built.
    [Theory]
    [InlineData(1, 11, true)]
    [InlineData(0, 0, false)]
    public void SoundManagerAwake_OnCodesOrNoCode(int sound, int music, bool on)
    {
        PlayerPrefs.SetInt("Sound", sound);
        PlayerPrefs.SetInt("Music", music);
        // Zero matches neither the on codes (1, 11) nor the off codes (2, 12), so the jet stays
        // silent and the sprites stay as built; Menu_Music is still there in both rows.
        Load(0);

        Assert.Equal(on, Active("Menu_Jet").GetComponent<AudioSource>().enabled);
        Assert.Equal(on, Sounds().Sound_btn.image.sprite == Sounds().SoundOnImage);
        Assert.Equal(on, Sounds().Music_btn.image.sprite == Sounds().MusicOnImage);
        Assert.NotNull(Active("Menu_Music"));
    }

    [Fact]
    public void MenuJet_HalfSpeedClipAndEngineSoundAt1_8s()
    {
        Load(0);
        Run("wait 0.1");
        var jet = Active("Menu_Jet");
        Assert.Equal(0.5f, jet.GetComponent<Animation>()[JetClip].speed);

        // The engine sound is still off 1.7 s after load and on by 1.9 s, which brackets its 1.8 s
        // start.
        Run("wait 1.6");
        Assert.False(jet.GetComponent<AudioSource>().enabled);
        Run("wait 0.2");
        Assert.True(jet.GetComponent<AudioSource>().enabled);
        NoException();
    }

    [Fact]
    public void MenuJet_SoundOffKeepsEngineSilent()
    {
        // With sound saved as off (2), the jet's delayed start must not switch the engine on, even
        // well past 1.8 s.
        PlayerPrefs.SetInt("Sound", 2);
        Load(0);
        Run("wait 2.5");

        Assert.False(Active("Menu_Jet").GetComponent<AudioSource>().enabled);
    }

    [Fact]
    public void GamePadTest_ShowsPadNameAndLastInput()
    {
        Load(0);
        // The pad command sets the pad's name and the button command feeds one press; the help
        // page shows the pad name and the last input.
        Run("wait 0.1", "click Menu_Manager.Setting_btn", "click Menu_Manager.GamePadeHelpbtn",
            "pad Xbox", "button joystick button 3", "wait 0.1");
        Assert.Equal("Xbox", TextOf("Pad_Name"));
        Assert.Equal("joystick button 3", TextOf("Axis_Text"));

        // Pushing the axis to 1 and back to 0 shows "vertical1": the lower-case axis name joined
        // to the value pushed, not the value it returned to.
        Run("axis Vertical 1", "wait 0.1", "axis Vertical 0", "wait 0.1");
        Assert.Equal("vertical1", TextOf("Axis_Text"));
        NoException();
    }
}
