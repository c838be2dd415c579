/*
 * Checks how a mission ends: reaching the kill target, dying from damage, crashing, landing on the
 * runway, the health picker, the saved Completed value and the ad each outcome shows. Fly skips
 * the first-run screens and waits past the intro so that touches fire. The other tests call
 * UI_Manager's outcome methods directly, or move the jet onto an object and let physics decide.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class OutcomeTests : GameTest
{
    // A mission past its intro (guns allowed at 9.5 s), without the first-run screens.
    static void Fly(int scene)
    {
        PlayerPrefs.SetString("HelpScreen", "false");
        PlayerPrefs.SetString("ControllerScreen", "false");
        Load(scene);
        Run("wait 9.6");
    }

    [Fact]
    public void MissionComplete_TargetRaisesCompletedAndOpensDialog()
    {
        Fly(3);
        // Ten touch-and-release rounds of 0.2 s each; the test expects these to bring down the
        // scene's three enemies.
        for (int i = 0; i < 10; i++)
            Run("touch 1000 300", "wait 0.1", "release", "wait 0.1");

        Assert.Equal("3 / 3", TextOf("NumofEnemies"));
        Assert.Equal(3, PlayerPrefs.GetInt("Completed"));
        Assert.Null(Active("Complete_dia"));
        // The complete dialog and its ad come about 2 s after the target is reached, not at once.
        Run("wait 2");
        Assert.NotNull(Active("Complete_dia"));
        Assert.Null(Active("GamePlay_UI"));
        Assert.Contains("AdsManager: LevelCompleteAD", Output.ToString());
        Run("wait 0.5");   // the target stays reached: the dialog and its ad come once
        // Counts whole output lines equal to the ad call, so a second opening of the dialog would
        // fail the test.
        Assert.Single(Output.ToString().Split('\n'), line => line == "AdsManager: LevelCompleteAD");
        Run("click UI_Manager.Next_btn", "wait 0.1");
        Assert.Equal("Level_Selection", Application.loadedLevelName);
        NoException();
    }

    [Theory]
    [InlineData(2, false)]
    [InlineData(3, true)]
    [InlineData(15, true)]
    public void LevelCompleted_AdOnlyForIndexes3To15(int scene, bool ad)
    {
        // The rows sit at the edges of the range: index 2 gets the dialog without the ad, while 3
        // and 15 get both.
        Load(scene);
        Run("wait 0.1", "click UI_Manager.Level_Completed", "wait 0.3");

        Assert.NotNull(Active("Complete_dia"));
        Assert.Equal(ad, Output.ToString().Contains("AdsManager: LevelCompleteAD"));
    }

    [Fact]
    public void LevelFailed_FreezesTimeAndShowsItsAd()
    {
        Load(3);
        Run("wait 0.1", "click UI_Manager.Level_Failed", "wait 0.5");

        Assert.NotNull(Active("Fail_dia"));
        Assert.Equal(0f, Time.timeScale);
        Assert.Contains("AdsManager: LevelFailAd", Output.ToString());
        Assert.True(AdsManager.Instance.BannerShown);
    }

    // "Completed" is raised only, never lowered; the last scene writes none.
    [Theory]
    [InlineData(3, 3, 5)]
    [InlineData(15, 30, 14)]
    public void Completed_NeverLowered(int scene, int kills, int completed)
    {
        PlayerPrefs.SetInt("Completed", completed);
        Load(scene);
        Run("wait 0.1");
        // Three kills meet scene 3's target, yet Completed stays 5; thirty kills on scene 15 open
        // the dialog with Completed still 14.
        UI_Manager.EnemyCount = kills;
        Run("wait 2.1");

        Assert.NotNull(Active("Complete_dia"));
        Assert.Equal(completed, PlayerPrefs.GetInt("Completed"));
    }

    [Theory]
    [InlineData("Menu_btn", "Main_Menu")]
    [InlineData("Restart_btn", "Scene_3")]
    public void CompleteDialog_ButtonsLeaveTheMission(string button, string scene)
    {
        Load(3);
        Run("wait 0.1", "click UI_Manager.Level_Completed", "wait 2");
        Run("click UI_Manager." + button, "wait 0.1");

        Assert.Equal(scene, Application.loadedLevelName);
        Assert.Null(Active("Complete_dia"));
        // Both buttons leave the mission with the time scale back at 1.
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void Death_HealthBarAtZeroExplodesJetAndFails()
    {
        Fly(3);
        var bar = JetFire.JtFire.HealthBar;
        JetFire.check_health = 0.005f;   // one more hit from Enemy_Plane1 (in range at ~14.6 s) is fatal
        // Hits during the next 7 s empty the bar; the jet is replaced by an explosion and pieces,
        // and the fail dialog freezes time.
        Run("wait 7");

        Assert.Equal(0f, bar.fillAmount);
        Assert.NotNull(Active("Jet_Explosion"));
        Assert.NotNull(Active("Jet_Pieces"));
        Assert.Null(Active("PlayerJet"));
        Assert.NotNull(Active("Fail_dia"));
        Assert.Equal(0f, Time.timeScale);
        NoException();
    }

    [Theory]
    [InlineData("Building")]
    [InlineData("Ground")]
    [InlineData("Enemy_Plane1")]
    public void Crash_IntoBuildingGroundOrEnemyDestroysJetAndFails(string obstacle)
    {
        Load(3);
        Run("wait 0.1");
        // Putting the jet at the obstacle's position makes the two collide on the next physics
        // steps.
        Active("PlayerJet").transform.position = Active(obstacle).transform.position;
        Run("wait 0.1");

        Assert.Null(Active("PlayerJet"));
        Assert.True(JetFire.JtFire.isdestroyed);
        Assert.NotNull(Active("Explosion(Clone)"));
        // The fail dialog follows about 1.4 s after the crash.
        Run("wait 1.3");
        Assert.NotNull(Active("Fail_dia"));
    }

    // The jet dropped onto the runway on its tyres (tyres over the runway's top, body and tyres clear of the ground).
    [Theory]
    [InlineData(100, true, true)]
    [InlineData(300, false, true)]
    [InlineData(400, false, false)]
    public void TyresOnRunway_LandBelowSpeed300_CrashAbove(float speed, bool landed, bool survives)
    {
        Load(3);
        Run("wait 0.1");
        // Cleared first, so the assertion reflects only this drop.
        JetController.Landed = false;
        var jet = Active("PlayerJet");
        var smoke = jet.GetComponent<FlightOnHit1>().f1;
        // The jet is placed at height 2.05 with forward speed only: 100 lands it and starts the
        // smoke, 300 neither lands nor crashes it, and 400 destroys it.
        jet.transform.position = new Vector3(0, 2.05f, 0);
        jet.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, speed);
        Run("wait 0.04");

        Assert.Equal(landed, JetController.Landed);
        Assert.Equal(landed, smoke.isPlaying);
        Assert.Equal(survives, Active("PlayerJet") != null);
    }

    [Fact]
    public void HealthPicker_AddsOnlyOnce()
    {
        Load(3);
        Run("wait 0.1");
        var jet = Active("PlayerJet").transform;
        var picker = Active("HealthPicker").transform.position;
        var bar = JetFire.JtFire.HealthBar;
        bar.fillAmount = 0.5f;
        // Touching the picker twice, with a move away in between, must add its 0.06 only once: 0.5
        // becomes 0.56.
        jet.position = picker;
        Run("wait 0.1");
        jet.position = new Vector3(0, 20, 0);
        Run("wait 0.1");
        jet.position = picker;
        Run("wait 0.1");

        Assert.Equal(0.56f, bar.fillAmount, 3);
    }

    [Fact]
    public void AfterDeath_DisableShockwaveSwitchesOffItsCameraAndFilter()
    {
        Load(3);
        Run("wait 0.1");
        var cam = Active("Shockwave_Camera");
        Assert.True(cam.GetComponent<Camera>().enabled);
        Assert.True(cam.GetComponent<CameraFilterPack_Distortion_ShockWave>() != null);

        // 0.4 s after load AfterDeath is set, the camera is off and its shock-wave filter is
        // removed.
        Run("wait 0.3");
        Assert.True(DamageManager.DM.AfterDeath);
        Assert.False(cam.GetComponent<Camera>().enabled);
        // == null uses Unity's overloaded equality, which also reports a destroyed component as
        // null; Assert.Null would test only the C# reference.
        Assert.True(cam.GetComponent<CameraFilterPack_Distortion_ShockWave>() == null);
    }
}
