/*
 * Loads the level selection scene (build index 16) with a saved "Completed" count and checks which
 * level buttons open, which locks and unlock markers show, and which scene each button leads to.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class LevelSelectionTests : GameTest
{
    [Fact]
    public void LevelSelect_StartPicksFurthestUnlockedLevel()
    {
        // With 5 completed, Start selects level 6, shows its unlock marker and keeps level 7
        // locked.
        PlayerPrefs.SetInt("Completed", 5);
        Load(16);
        Run("wait 0.1");

        Assert.Equal(6, Level_Manager.LM.level_index);
        Assert.Equal("Destroy 18 Enemy Jets Flying in City.", Level_Manager.LM.mission_obj);
        Assert.NotNull(Active("Unlock_6"));
        Assert.Null(Active("Unlock_1"));
        Assert.Null(Active("Lock_6"));
        Assert.NotNull(Active("Lock_7"));
        NoException();
    }

    // Each LevelN button against its unlock threshold: Completed = N - 1 opens it, N - 2 does not.
    public static IEnumerable<object[]> Thresholds()
    {
        // Level 1 is open with nothing completed; for n = 4 the rows are (3, 4, open) and (2, 4,
        // locked).
        yield return new object[] { 0, 1, true };
        for (int n = 2; n <= 15; n++)
        {
            yield return new object[] { n - 1, n, true };
            yield return new object[] { n - 2, n, false };
        }
    }

    [Theory]
    [MemberData(nameof(Thresholds))]
    public void LevelButton_UnlockedLoadsSplashLockedShowsLock(int completed, int n, bool unlocked)
    {
        PlayerPrefs.SetInt("Completed", completed);
        Load(16);
        Run("wait 0.1");
        // The scene shows every lock still closed; hidden here so the click must show it.
        if (!unlocked)
            Active("Lock_" + n).SetActive(false);
        Run("click Level_Manager.Level" + n);

        Assert.Equal(n, Level_Manager.LM.level_index);
        Assert.Equal(unlocked, Active("Start_button") != null);
        if (!unlocked)
        {
            Assert.NotNull(Active("Lock_" + n));
            // A locked click also leaves the marker of the furthest open level hidden.
            Assert.Null(Active("Unlock_" + (completed + 1)));
        }
        Run("wait 0.1");
        // The unlocked path reaches Loading_Splash within 0.1 s, while a locked one stays put.
        Assert.Equal(unlocked ? "Loading_Splash" : "Level_Selection", Application.loadedLevelName);
    }

    [Theory]
    [InlineData("click Level_Manager.Play_btn", "Loading_Splash")]
    [InlineData("click Level_Manager.Start_Game", "Scene_6")]
    [InlineData("click Level_Manager.Back_btn", "Main_Menu")]
    [InlineData("key Escape", "Main_Menu")]
    public void Buttons_LoadTheirScene(string input, string scene)
    {
        PlayerPrefs.SetInt("Completed", 5);
        Load(16);
        Run("wait 0.1", input, "wait 0.1");

        // With 5 completed, Start_Game goes straight to Scene_6, the level Start selected.
        Assert.Equal(scene, Application.loadedLevelName);
    }
}
