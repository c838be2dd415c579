/*
 * Checks the rewarded-video offers in Scene_4: one opens when the guided missiles run out, and
 * another when the clock reaches zero. Before loading, each test sets whether Unity Ads is ready,
 * the result it returns and the Heyzap state. The test then takes up the offer and checks which ad
 * network was asked and whether missiles or time were refilled. It also checks whether the dialog
 * closed and time resumed.
 */
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class RewardedVideoTests : GameTest
{
    // Scene_4 past its intro with all five missiles fired: the missile offer is open.
    static void EmptyMissiles()
    {
        Load(4);
        // GuidedFire selects missiles, and five taps 0.2 s apart use up all five.
        Run("wait 9.6", "click JetFire.GuidedFire");
        for (int i = 0; i < 5; i++)
            Run("touch 1000 300", "wait 0.1", "release", "wait 0.1");
    }

    // Scene_4 with its clock run out: the time offer is open.
    static void RunOutOfTime()
    {
        Load(4);
        Run("wait 8.1");
        // The clock is zeroed after the intro, and the tick within the next second opens the time
        // offer.
        UI_Manager.UM.gameTime = 0;
        Run("wait 1");
    }

    [Fact]
    public void RewardedVideo_MissileOfferRefillsFiveMissiles()
    {
        EmptyMissiles();
        Assert.Equal("0", WeaponLauncher.WP.NumofAmmo.text);
        Assert.NotNull(Active("RewardedVideo_dia"));
        Assert.Equal(0f, Time.timeScale);

        // A finished Unity ad refills five missiles, closes the offer, resumes time and re-enables
        // Fire_Control.
        Run("click UI_Manager.Show_Video", "wait 0.1");
        Assert.Contains("Advertisement.Show rewardedVideo", Output.ToString());
        Assert.Equal("5", TextOf("Missiles"));
        Assert.Equal(5, WeaponLauncher.WP.Ammo);
        Assert.Equal(5, WeaponLauncher.WP.AmmoMax);
        Assert.Null(Active("RewardedVideo_dia"));
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Active("PlayerJet").GetComponent<Fire_Control>().enabled);
        NoException();
    }

    // Unity Ads first, Heyzap when Unity Ads is not ready; only a complete video rewards.
    [Theory]
    [InlineData(false, false, ShowResult.Finished, "incentivized_result_complete", true, false)]
    [InlineData(true, false, ShowResult.Finished, "incentivized_result_complete", true, false)]
    [InlineData(false, false, ShowResult.Finished, "incentivized_result_incomplete", false, false)]
    [InlineData(false, true, ShowResult.Skipped, "incentivized_result_complete", false, true)]
    [InlineData(true, false, ShowResult.Finished, "incentivized_result_incomplete", false, false)]
    public void RewardedVideo_AdPaths(bool time, bool unityReady, ShowResult unityResult, string heyzapState, bool rewarded, bool stillOpen)
    {
        PlayerPrefs.SetInt("GameTime", 290);   // an earlier refill's
        Advertisement.StandInReady = unityReady;
        Advertisement.StandInResult = unityResult;
        HZIncentivizedAd.StandInState = heyzapState;
        if (time)
            RunOutOfTime();
        else
            EmptyMissiles();
        // Row 2 traced: the clock has run out and Unity Ads is not ready, so Heyzap is shown and
        // its complete state refills the clock to 290. Row 4: Unity Ads is ready but the video is
        // skipped, so nothing is refilled and the offer stays open with time frozen.
        Run(time ? "click UI_Manager.Show_Video_Timer" : "click UI_Manager.Show_Video", "wait 0.1");

        Assert.Contains(unityReady ? "Advertisement.Show rewardedVideo" : "HZIncentivizedAd.Show", Output.ToString());
        Assert.Equal(rewarded, time ? UI_Manager.UM.gameTime == 290 : WeaponLauncher.WP.Ammo == 5);
        Assert.Equal(stillOpen, Active(time ? "RewardedTimer_dia" : "RewardedVideo_dia") != null);
        Assert.Equal(stillOpen ? 0f : 1f, Time.timeScale);

        // A time video not finished leaves the clock run out: the offer is back at the next tick.
        Run("wait 1");
        // && binds tighter than ||, so the offer is open again if it never closed, or if a time
        // video went unrewarded and the clock is still at zero.
        Assert.Equal(stillOpen || time && !rewarded, Active(time ? "RewardedTimer_dia" : "RewardedVideo_dia") != null);
    }

    [Fact]
    public void NoAdAvailable_ShowsNotAvailableDialogUntilClosed()
    {
        Advertisement.StandInReady = false;
        // With neither network available, the offer gives way to NotAvail_dia and no missiles are
        // given.
        HZIncentivizedAd.StandInAvailable = false;
        EmptyMissiles();
        Run("click UI_Manager.Show_Video", "wait 0.1");
        Assert.NotNull(Active("NotAvail_dia"));
        Assert.Null(Active("RewardedVideo_dia"));
        Assert.Equal(0, WeaponLauncher.WP.Ammo);

        Run("click UI_Manager.Close_btn", "wait 0.1");
        Assert.Null(Active("NotAvail_dia"));
        Assert.NotNull(Active("GamePlay_UI"));
        Assert.Equal(1f, Time.timeScale);
        // Closing this dialog, like Cancel_Video below, saves Cancel as 11 and brings back the
        // game UI and Fire_Control.
        Assert.Equal(11, PlayerPrefs.GetInt("Cancel"));
        Assert.True(Active("PlayerJet").GetComponent<Fire_Control>().enabled);
    }

    [Fact]
    public void CancelVideo_ClosesTheMissileOfferWithoutReward()
    {
        EmptyMissiles();
        Run("click UI_Manager.Cancel_Video", "wait 0.1");

        Assert.Null(Active("RewardedVideo_dia"));
        Assert.NotNull(Active("GamePlay_UI"));
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(0, WeaponLauncher.WP.Ammo);
        Assert.Equal(11, PlayerPrefs.GetInt("Cancel"));
    }

    [Fact]
    public void UIManagerUnityAds_GuidedRefillsMissilesAndTimeStoresTheScenesTime()
    {
        EmptyMissiles();
        // Clicked one after the other: the guided call refills five missiles, and the time call
        // saves scene 4's 290 seconds as GameTime.
        Run("click UI_Manager.ShowRewardedADGuided", "click UI_Manager.ShowRewardedADTime");

        Assert.Equal(5, WeaponLauncher.WP.Ammo);
        Assert.Equal("5", WeaponLauncher.WP.NumofAmmo.text);
        Assert.Equal(290, PlayerPrefs.GetInt("GameTime"));
    }
}
