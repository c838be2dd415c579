using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class WeaponTests : GameTest
{
    static int Count(string name)
    {
        return Object.FindObjectsOfType<Rigidbody>().Count(b => b.gameObject.name == name);
    }

    // One finger in the fire zone, held two frames, then lifted.
    static void Tap()
    {
        Run("touch 1000 300", "wait 0.04", "release", "wait 0.04");
    }

    [Fact]
    public void Gun_TouchFiresRocketsAndCountsAmmo()
    {
        Load(2);
        Run("wait 9.6");
        Tap();
        Assert.Equal("18/20", TextOf("Ammo"));
        Assert.Equal(2, Count("Rocket(Clone)"));

        for (int i = 0; i < 8; i++)
            Tap();
        Assert.Equal("2/20", TextOf("Ammo"));
        Tap();
        Assert.Equal("20/20", TextOf("Ammo"));
        NoException();
    }

    [Fact]
    public void GuidedMissiles_GuidedButtonThenTouchLaunchesMissile()
    {
        Load(2);
        Run("wait 9.6", "click JetFire.GuidedFire");
        Tap();
        Assert.Equal("4", TextOf("Missiles"));
        Assert.Equal("20/20", TextOf("Ammo"));
        Assert.Equal(1, Count("Missile(Clone)"));
        Assert.Equal(Active("Guided_btn").transform.position, Active("Selector").transform.position);

        Run("click JetFire.SimpleFire");
        Tap();
        Assert.Equal("18/20", TextOf("Ammo"));
        Assert.Equal("4", TextOf("Missiles"));
        NoException();
    }

    // WeaponLauncher sets "EmptyAmmo" at the last missile; UI_Manager opens the missile offer.
    [Fact]
    public void Guided_LastMissileOpensMissileOffer()
    {
        Load(2);
        Run("wait 9.6", "click JetFire.GuidedFire");
        for (int i = 0; i < 4; i++)
            Tap();
        Assert.Null(Active("RewardedVideo_dia"));

        Tap();
        Assert.Equal("0", WeaponLauncher.WP.NumofAmmo.text);
        Assert.NotNull(Active("RewardedVideo_dia"));
        Assert.Equal(0f, Time.timeScale);
        Assert.False(Active("PlayerJet").GetComponent<Fire_Control>().enabled);
        Assert.Equal(0, PlayerPrefs.GetInt("EmptyAmmo"));
    }

    // Fire_Control with the pad scheme: buttons 3 and 5 fire the gun, 7 a missile.
    [Theory]
    [InlineData("joystick button 3", "18/20", "5")]
    [InlineData("joystick button 5", "18/20", "5")]
    [InlineData("joystick button 7", "20/20", "4")]
    public void PadButtons_FireGunOrMissile(string button, string ammo, string missiles)
    {
        PlayerPrefs.SetInt("Control", 3);
        Load(2);
        Run("wait 9.6", "button " + button, "wait 0.04");

        Assert.Equal(ammo, TextOf("Ammo"));
        Assert.Equal(missiles, TextOf("Missiles"));
    }

    // Fire_Control's fire zone is the right half below the top fifth (touch y counts from the bottom).
    [Theory]
    [InlineData(300, 300)]
    [InlineData(1000, 650)]
    public void Touch_OutsideFireZoneDoesNotFire(int x, int y)
    {
        Load(2);
        Run("wait 9.6", "touch " + x + " " + y, "wait 0.04");

        Assert.Equal("20/20", TextOf("Ammo"));
    }

    // Notes each impact as it is spawned; RayCastFromRocket removes its impacts in the same frame.
    class SpawnLog : MonoBehaviour
    {
        public static readonly List<Transform> Spawned = new List<Transform>();

        void Awake()
        {
            Spawned.Add(transform);
        }
    }

    // RayCastFromRocket: a rocket within 4 units of a Building spawns an impact on its face and removes it.
    [Fact]
    public void Rocket_NearBuildingSpawnsImpact()
    {
        Load(2);
        Run("wait 9.6");
        Object.FindObjectOfType<shooter>().impactprefab.gameObject.AddComponent<SpawnLog>();
        SpawnLog.Spawned.Clear();
        Active("PlayerJet").transform.position = new Vector3(60, 20, 250);
        Tap();
        Run("wait 0.3");

        Transform impact = Assert.Single(SpawnLog.Spawned);
        Assert.Equal(290f, impact.position.z, 3);
        Assert.True(impact.up == Vector3.back, "faces the rocket: " + impact.up);
        Assert.DoesNotContain(Object.FindObjectsOfType<Transform>(), t => t.name == "Impact(Clone)");
        NoException();
    }

    // shooter: Fire_True shows the muzzle and casts a burst whose impacts stick to what they hit.
    [Fact]
    public void Shooter_BurstLeavesImpactsOnTarget()
    {
        Load(2);
        Run("wait 9.6");
        Active("PlayerJet").transform.position = new Vector3(60, 20, 260);
        Run("click shooter.Fire_True");

        Assert.NotNull(Active("Muzzle"));
        Assert.Equal(3, Active("Building").transform.childCount);
        Run("click shooter.Fire_false");
        Assert.Null(Active("Muzzle"));
        NoException();
    }
}
