/*
 * Checks pausing in Scene_3. Escape after the intro pauses the game with an ad and the banner, and
 * a second press resumes it. The controller dialog hides the banner while it is open. Escape is
 * ignored during the intro and behind the fail dialog. The saved sound and music codes are applied
 * at Start and again on resume.
 */
using UnityEngine;
using Xunit;

public class PauseTests : GameTest
{
    [Fact]
    public void Pause_EscapePausesWithAdAndBannerThenResumes()
    {
        Load(3);
        // 8 s in, the intro is over, which Escape needs before it will pause.
        Run("wait 8", "key Escape", "wait 0.1");
        Assert.NotNull(Active("Pause_dia"));
        Assert.Null(Active("GamePlay_UI"));
        Assert.Equal(0f, Time.timeScale);
        Assert.Contains("AdsManager: PauseAD", Output.ToString());
        Assert.True(AdsManager.Instance.BannerShown);

        Run("key Escape", "wait 0.1");
        Assert.Null(Active("Pause_dia"));
        Assert.NotNull(Active("GamePlay_UI"));
        Assert.Equal(1f, Time.timeScale);
        Assert.False(AdsManager.Instance.BannerShown);
        NoException();
    }

    [Fact]
    public void SettingBtn_OpensControllerDialogWithoutBannerUntilClosed()
    {
        Load(3);
        Run("wait 8", "click UI_Manager.GamePaused", "click UI_Manager.Setting_btn");
        Assert.NotNull(Active("Controller_dia"));
        Assert.False(AdsManager.Instance.BannerShown);

        Run("click UI_Manager.ControllerDia_Close");
        Assert.Null(Active("Controller_dia"));
        Assert.True(AdsManager.Instance.BannerShown);
    }

    [Fact]
    public void Escape_IgnoredBeforeTheIntroEndsAndBehindTheFailDialog()
    {
        Load(3);
        // At 5 s the intro is still running, and at 8 s the fail dialog is up, so neither press
        // brings up the pause dialog.
        Run("wait 5", "key Escape", "wait 0.1");
        Assert.Null(Active("Pause_dia"));

        Run("wait 3", "click UI_Manager.Level_Failed", "key Escape", "wait 0.1");
        Assert.Null(Active("Pause_dia"));
    }

    static bool Sound(string name)
    {
        return Active(name).GetComponent<AudioSource>().enabled;
    }

    [Fact]
    public void MissionSound_AppliedAtStartAndAgainOnResume()
    {
        PlayerPrefs.SetInt("Sound", 2);
        PlayerPrefs.SetInt("Music", 12);
        Load(3);
        Run("wait 8");
        // Music 12 removes the Music object, and Sound 2 leaves the jet, enemy and game sound
        // sources off.
        Assert.Null(Active("Music"));
        Assert.False(Sound("PlayerJet"));
        Assert.False(Sound("Enemy_Jet_Sound"));
        Assert.False(Sound("Game_Sound"));

        Run("key Escape", "wait 0.1");
        PlayerPrefs.SetInt("Sound", 1);   // switched back on while paused
        // Resuming reads the codes again, so the Sound change made while paused switches all three
        // sources back on.
        Run("key Escape", "wait 0.1");
        Assert.True(Sound("PlayerJet"));
        Assert.True(Sound("Enemy_Jet_Sound"));
        Assert.True(Sound("Game_Sound"));
        NoException();
    }

    // Sound 1 turns the jet's engine on at Start; unset leaves it to the intro (1.6 s).
    [Theory]
    [InlineData(1, 11, true)]
    [InlineData(0, 0, false)]
    public void MissionSound_StartEnablesTheJetOnlyForSound1(int sound, int music, bool engine)
    {
        PlayerPrefs.SetInt("Sound", sound);
        PlayerPrefs.SetInt("Music", music);
        Load(3);
        Run("wait 0.1");

        Assert.Equal(engine, Sound("PlayerJet"));
        Assert.NotNull(Active("Music"));
    }
}
