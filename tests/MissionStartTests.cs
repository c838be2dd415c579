/*
 * Checks how a mission opens. On Scene_1 the help screen holds the time scale at 0 until
 * Start_GamePlay is clicked. The intro then hands over to gameplay with the jet enabled, and the
 * guns unlock about 2 s later. The other tests check when the help screen is skipped and when the
 * intro starts the engine sound.
 */
using UnityEngine;
using Xunit;

public class MissionStartTests : GameTest
{
    [Fact]
    public void MissionStart_HelpScreenThenIntroHandsOverJetAndGuns()
    {
        Load(1);
        Run("wait 0.1");
        Assert.NotNull(Active("HelpScreen"));
        Assert.Equal(0f, Time.timeScale);

        // 7.6 s after the click the intro is over and the jet flies, but IsFire stays false for
        // roughly 2 s more.
        Run("click UI_Manager.Start_GamePlay", "wait 7.6");
        Assert.Null(Active("HelpScreen"));
        Assert.Equal("false", PlayerPrefs.GetString("HelpScreen"));
        Assert.NotNull(Active("GamePlay_UI"));
        Assert.NotNull(Active("Light1"));
        Assert.True(Fading_Screen.FS.IsStart);
        Assert.True(Active("PlayerJet").GetComponent<airplane>().enabled);
        Assert.False(JetFire.JtFire.IsFire);

        Run("wait 2");
        Assert.True(JetFire.JtFire.IsFire);
        Assert.NotNull(Active("Aim"));
        NoException();
    }

    // UI_Manager.Start: the help screen shows only on Scene_1 until "HelpScreen" is saved "false".
    [Theory]
    [InlineData(1, "false")]
    [InlineData(2, "")]
    public void HelpScreen_SkippedOnceSeenOrOutsideScene1(int scene, string helpPref)
    {
        PlayerPrefs.SetString("HelpScreen", helpPref);
        Load(scene);
        Run("wait 0.1");

        Assert.Null(Active("HelpScreen"));
        Assert.Equal(1f, Time.timeScale);
    }

    // Fading_Screen.SoundDelayFirst: the engine starts at 1.6 s only while Sound <= 1.
    [Theory]
    [InlineData(0, true)]
    [InlineData(2, false)]
    public void IntroEngineSound_FollowsSoundSetting(int sound, bool on)
    {
        PlayerPrefs.SetInt("Sound", sound);
        // Sound 0 counts as on because the rule is Sound <= 1, while 2 keeps the engine off at 1.7
        // s.
        Load(2);
        Run("wait 1.5");
        Assert.False(Active("PlayerJet").GetComponent<AudioSource>().enabled);

        Run("wait 0.2");
        Assert.Equal(on, Active("PlayerJet").GetComponent<AudioSource>().enabled);
    }
}
