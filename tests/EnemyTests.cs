using UnityEngine;
using Xunit;

public class EnemyTests : GameTest
{
    // The kill counter (its panel is hidden until the intro shows the gameplay UI at 7.5 s).
    static string Counter()
    {
        return UI_Manager.UM.NumofEnemies.GetComponent<UnityEngine.UI.Text>().text;
    }

    [Fact]
    public void EnemyFire_VolleyInRangeLowersHealthAndScratchesScreen()
    {
        Load(3);
        Run("wait 14.4");
        Assert.Equal(1f, JetFire.check_health);

        Run("wait 0.3");
        Assert.Equal(0.991f, JetFire.check_health, 4);
        Assert.Equal(JetFire.check_health, Active("HealthBar").GetComponent<UnityEngine.UI.Image>().fillAmount);
        Assert.NotNull(Active("Hit_Explosion(Clone)"));

        Run("wait 2");
        Assert.NotNull(Active("Impact1"));
        NoException();
    }

    // EnemyJetFire's damage per scene: with the jet held 50 units before Enemy_Plane1, the first
    // volley's ray that reaches takes the scene's amount off check_health (the first rocket's ray
    // follows the second rocket's aim and passes beside the jet).
    [Theory]
    [InlineData(1, 0.009f)]
    [InlineData(4, 0.009f)]
    [InlineData(5, 0.008f)]
    [InlineData(6, 0.008f)]
    [InlineData(7, 0.007f)]
    [InlineData(8, 0.007f)]
    [InlineData(9, 0.006f)]
    [InlineData(15, 0.006f)]
    public void EnemyFire_DamagePerScene(int scene, float damage)
    {
        PlayerPrefs.SetString("HelpScreen", "false");
        Load(scene);
        Run("wait 0.1");
        Active("PlayerJet").transform.position = new Vector3(0, 20, 150);
        for (int i = 0; i < 150 && JetFire.check_health == 1; i++)
            Run("wait 0.02");

        Assert.Equal(1 - damage, JetFire.check_health, 5);
    }

    // A ray that meets a building before the jet does no damage.
    [Fact]
    public void EnemyFire_RayStoppedShortOfTheJetDoesNoDamage()
    {
        PlayerPrefs.SetString("HelpScreen", "false");
        Load(1);
        Run("wait 0.1");
        Active("PlayerJet").transform.position = new Vector3(0, 20, 150);
        Active("Building").transform.position = new Vector3(0, 20, 175);
        Run("wait 3");

        Assert.Equal(1f, JetFire.check_health);
        Assert.Null(Active("Hit_Explosion(Clone)"));
    }

    [Fact]
    public void Kills_RocketDestroysEnemyAndCounterCountsIt()
    {
        Load(2);
        Run("wait 0.1");
        Assert.Equal("0 / 3", Counter());

        Run("wait 9.5", "touch 1000 300", "wait 0.04", "release", "wait 0.96");
        Assert.Null(Active("Enemy_Plane1"));
        Assert.NotNull(Active("Enemy_Plane2"));
        Assert.Equal(1, UI_Manager.EnemyCount);
        Assert.Equal("1 / 3", Counter());
        NoException();
    }

    // UI_Manager.Update: each scene's kill target in the counter.
    [Theory]
    [InlineData(1, 3)]
    [InlineData(2, 3)]
    [InlineData(3, 3)]
    [InlineData(4, 6)]
    [InlineData(5, 6)]
    [InlineData(6, 6)]
    [InlineData(7, 9)]
    [InlineData(8, 9)]
    [InlineData(9, 10)]
    [InlineData(10, 12)]
    [InlineData(11, 15)]
    [InlineData(12, 18)]
    [InlineData(13, 21)]
    [InlineData(14, 24)]
    [InlineData(15, 30)]
    public void KillCounter_ShowsSceneTarget(int scene, int target)
    {
        Load(scene);
        Run("wait 0.1");
        UI_Manager.EnemyCount = 2;
        Run("wait 0.02");

        Assert.Equal("2 / " + target, Counter());
    }

    // EnemyJetFire.OnCollisionEnter: the jet flying into Enemy_Plane1 destroys both.
    [Fact]
    public void Ramming_DestroysJetAndEnemy()
    {
        Load(2);
        Run("wait 16.5");
        Assert.NotNull(Active("Enemy_Plane1"));

        Run("wait 1.5");
        Assert.Null(Active("PlayerJet"));
        Assert.Null(Active("Enemy_Plane1"));
        Assert.True(JetFire.JtFire.isdestroyed);
    }

    // Enemy_Generate: when the first group of Scene_4 is gone, the second is brought in.
    [Fact]
    public void EnemyGenerate_BringsNextGroupWhenGroupIsGone()
    {
        Load(4);
        Run("wait 9.6");
        Assert.Null(Active("Enemies_2"));

        Run("touch 1000 300", "wait 0.04", "release", "wait 2");
        Assert.Equal(0, Active("Enemies_1").transform.childCount);
        Assert.Equal("3 / 6", Counter());
        Assert.NotNull(Active("Enemies_2"));
        Assert.NotNull(Active("Enemy_Jet4"));
    }

    // In reach of Turret1 (GetActive, 20 units) and Tank1 (60 units): the F3D shells play, the tank's
    // agent stops, and the turret silences the second and third aircraft of its list.
    [Fact]
    public void GroundDefences_InRangeFireAndTankStops()
    {
        Load(2);
        Run("wait 0.1");
        Active("PlayerJet").transform.position = new Vector3(160, 5, 300);
        Run("wait 0.1");

        Assert.True(F3DTurret.FDT.isFiring);
        Assert.True(Active("Turret1").GetComponent<EnemyJetFire>().Shells[0].isPlaying);
        Assert.True(Active("Tank1").GetComponent<NavMeshAgent>().isStopped);
        Assert.False(Active("Enemy_Plane2").GetComponent<EnemyJetFire>().enabled);
        Assert.False(Active("Enemy_Jet3").GetComponent<EnemyJetFire>().enabled);
    }
}
