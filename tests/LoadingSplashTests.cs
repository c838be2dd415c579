/*
 * Drives one trip from the level list through the loading splash to Scene_6 and checks the
 * splash's timeline. The briefing is typed by about 1.7 s and the jet's engine sound comes on
 * between 1.7 and 1.9 s. The level loads between 7.5 and 7.7 s after the click.
 */
using UnityEngine;
using Xunit;

public class LoadingSplashTests : GameTest
{
    [Fact]
    public void LoadingSplash_TypesBriefingStartsJetSoundAndLoadsTheLevel()
    {
        PlayerPrefs.SetInt("Completed", 5);
        Load(16);
        Run("wait 0.1", "click Level_Manager.Level6", "wait 0.1");
        Assert.Equal("Loading_Splash", Application.loadedLevelName);

        Run("wait 1.6");
        Assert.Equal("Destroy 18 Enemy Jets Flying in City.", TextOf("Mission_Text"));
        Assert.False(Active("Splash_Jet").GetComponent<AudioSource>().enabled);
        Run("wait 0.2");
        Assert.True(Active("Splash_Jet").GetComponent<AudioSource>().enabled);
        Active("Splash_Jet").GetComponent<AudioSource>().enabled = false;   // switched on once, not every frame
        Run("wait 0.1");
        Assert.False(Active("Splash_Jet").GetComponent<AudioSource>().enabled);

        Run("wait 5.5");
        Assert.Equal("Loading_Splash", Application.loadedLevelName);
        Run("wait 0.2");
        Assert.Equal("Scene_6", Application.loadedLevelName);
        NoException();
    }
}
