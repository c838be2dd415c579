using UnityEngine;
using Xunit;

public class LevelSelectionTests : GameTest
{
    [Fact]
    public void Job08_LevelSelect_StartPicksFurthestUnlockedLevel()
    {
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
}
