/*
 * Loads scene 3 and checks timed effects: the rate dialog after a completed level, the camera
 * shake and its easing back, the hit explosion that removes itself, the mission reload and the
 * start buttons. Timings come from the game clock through wait commands, so each assertion sits
 * between waits that bracket the moment it checks.
 */
using UnityEngine;
using Xunit;

public class EffectsTests : GameTest
{
    [Fact]
    public void Effects_AppearShowsTheRateDialogThenPauses()
    {
        Load(3);
        Run("wait 0.1", "click UI_Manager.Level_Completed", "wait 1.5");
        Assert.Null(Active("Rate_dia"));
        Assert.Equal(1f, Time.timeScale);

        // Between 1.5 s and 1.7 s after the click the dialog appears and a time scale of 0 pauses
        // the game.
        Run("wait 0.2");
        Assert.NotNull(Active("Rate_dia"));
        Assert.Equal(0f, Time.timeScale);
        NoException();
    }

    [Fact]
    public void ShakeScreen_EasesTheCameraBackToItsRigWhenNotShaking()
    {
        Load(3);
        Run("wait 0.1");
        var cam = Active("Main Camera").transform;
        cam.localPosition = new Vector3(1, 1, 0);   // knocked aside by a shake
        Run("wait 1");

        // The range rules out both a camera left at its offset and one snapped straight to zero:
        // the offset shrinks over the second but is not yet gone.
        Assert.InRange(cam.localPosition.magnitude, 0.01f, 0.1f);
    }

    // A shake lasts 0.7 s, an offset a frame, then the camera holds still while IsShake stays up.
    [Fact]
    public void ShakeScreen_ShakesAFrameAtATimeFor0_7s()
    {
        Load(3);
        Run("wait 0.1");
        foreach (EnemyJetFire shooter in Object.FindObjectsOfType<EnemyJetFire>())
            shooter.enabled = false;   // out of range, they would clear IsShake every frame
        var cam = Active("Main Camera").transform;
        F3DFXController.instance.IsShake = true;
        Run("wait 0.02");
        Assert.InRange(cam.localPosition.x, -0.2f, 0.2f);

        // After 0.7 s more the shake is over, so two readings 0.2 s apart must match even though
        // IsShake was never cleared.
        Run("wait 0.7");
        Vector3 still = cam.localPosition;
        Run("wait 0.2");
        Assert.Equal(still, cam.localPosition);
    }

    [Fact]
    public void DestroyAfterDelay_RemovesTheHitExplosionAfterThreeSeconds()
    {
        PlayerPrefs.SetString("HelpScreen", "false");
        Load(3);
        Run("wait 14.7");   // Enemy_Plane1's first volley hits the jet at ~14.6 s
        var explosion = Active("Hit_Explosion(Clone)");
        Assert.NotNull(explosion);

        Run("wait 2.8");
        // Compared with != and == rather than NotNull and Null, because Unity's equality treats a
        // destroyed object as null while the reference is still set; 2.8 s and 3.1 s bracket the
        // three-second delay.
        Assert.True(explosion != null);
        Run("wait 0.3");
        Assert.True(explosion == null);
    }

    [Fact]
    public void GameControl_OnStartReloadsTheMission()
    {
        Load(3);
        Run("wait 1");
        var jet = Active("PlayerJet");
        Run("click gamecontrol.onstart", "wait 0.1");

        Assert.Equal("Scene_3", Application.loadedLevelName);
        // The jet found before the reload was destroyed with the old scene.
        Assert.True(jet == null);
        jet = Active("PlayerJet");
        Assert.NotNull(jet);

        Run("click gamecontrol.onstart", "wait 0.1");   // started once: no second reload
        Assert.True(jet != null);
    }

    [Fact]
    public void StartGameAndGetTrue_ShowTheJetAndTheOkButton()
    {
        Load(3);
        Run("wait 0.1");
        UI_Manager.UM.PlayerJet.SetActive(false);   // waiting behind the tap-to-play screen
        UI_Manager.UM.tapToplay.SetActive(true);
        Run("click UI_Manager.Start_Game", "click UI_Manager.get_true");

        Assert.NotNull(Active("PlayerJet"));
        Assert.Null(Active("TapToPlay"));
        Assert.NotNull(Active("Ok_button"));
    }
}
