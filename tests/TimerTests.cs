/*
 * Checks the mission clock. It ticks once a second after the intro and shows minutes and
 * zero-padded seconds. At zero it turns red, shows 00:00 and opens the time offer, unless the
 * missile offer is already open. Showing the video refills the scene's time, and cancelling fails
 * the mission.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TimerTests : GameTest
{
    [Fact]
    public void Timer_CountsDownThenRunsOutAndOffersTime()
    {
        Load(3);
        Run("wait 10.5");   // playing from 7.5 s: ticks at 8, 9 and 10 s
        // 300 - 3 = 297 seconds, which is 4 minutes 57.
        Assert.Equal("4 : 57", TextOf("Timer"));

        UI_Manager.UM.gameTime = 1;   // the mission's last second
        Run("wait 2");
        Text timer = UI_Manager.UM.txtTimer;
        Assert.Equal("00:00", timer.text);
        Assert.True(timer.color == Color.red);
        Assert.NotNull(Active("RewardedTimer_dia"));
        Assert.Equal(0f, Time.timeScale);

        Run("click UI_Manager.Show_Video_Timer", "wait 0.1");
        Assert.Equal(300, UI_Manager.UM.gameTime);
        // Right after the refill the text holds the raw count of seconds, not minutes and seconds.
        Assert.Equal("300", timer.text);
        Assert.True(timer.color == Color.white);
        Assert.Null(Active("RewardedTimer_dia"));
        Assert.Equal(1f, Time.timeScale);
        NoException();
    }

    [Theory]
    [InlineData(126, "2 : 05")]
    [InlineData(60, "0 : 59")]
    [InlineData(601, "10 : 00")]
    public void GameTimer_ShowsMinutesColonSeconds(int left, string text)
    {
        Load(3);
        Run("wait 8.1");
        UI_Manager.UM.gameTime = left;
        // The tick decrements before formatting: 126 becomes 125, shown as 2 : 05; 60 becomes 0 :
        // 59; and 601 becomes 10 : 00.
        Run("wait 1");   // one tick

        Assert.Equal(text, TextOf("Timer"));
    }

    [Fact]
    public void RunOut_SkipsTheTimeOfferWhileTheMissileOfferIsOpen()
    {
        Load(3);
        Run("wait 8.1");
        PlayerPrefs.SetInt("EmptyAmmo", 1);   // WeaponLauncher's signal: the last missile is gone
        Run("wait 0.1");
        Assert.NotNull(Active("RewardedVideo_dia"));

        // The offer froze time and with it the clock's InvokeRepeating; its tick is called as that would.
        UI_Manager.UM.gameTime = 0;
        Run("click UI_Manager.GameTimer");
        Assert.Equal("00:00", UI_Manager.UM.txtTimer.text);
        // forad is set, and the time offer stays shut because the missile offer is open.
        Assert.True(UI_Manager.UM.forad);
        Assert.Null(Active("RewardedTimer_dia"));
    }

    [Theory]
    [InlineData(1, 300)]
    [InlineData(3, 300)]
    [InlineData(4, 290)]
    [InlineData(10, 230)]
    [InlineData(11, 220)]
    [InlineData(15, 180)]
    public void ShowVideoTimer_RefillsTheScenesTime(int scene, int time)
    {
        PlayerPrefs.SetString("HelpScreen", "false");
        Load(scene);
        Run("wait 0.1");
        // The clock is set below zero so that only the refill can set the value. The rows fit 300
        // for scenes 1 and 3 and 10 less for each index after 3, so scene 15 gets 180.
        UI_Manager.UM.gameTime = -1;
        Run("click UI_Manager.Show_Video_Timer", "wait 0.1");

        Assert.Equal(time, UI_Manager.UM.gameTime);
        Assert.Equal(time, PlayerPrefs.GetInt("GameTime"));
    }

    [Fact]
    public void CancelVideoTimer_FailsTheMission()
    {
        Load(3);
        Run("wait 8.1");
        UI_Manager.UM.gameTime = 0;
        Run("wait 1", "click UI_Manager.Cancel_Video_Timer", "wait 0.6");

        Assert.Null(Active("RewardedTimer_dia"));
        Assert.NotNull(Active("Fail_dia"));
        Assert.Equal(0f, Time.timeScale);
    }
}
