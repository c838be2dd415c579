using UnityEngine;
using Xunit;

public class FlyingTests : GameTest
{
    [Fact]
    public void Flying_StickTurnsBanksAndCameraFollows()
    {
        Load(2);
        Run("wait 9", "stick 50 0", "wait 1", "stick release");

        Transform jet = Active("PlayerJet").transform;
        Assert.True(jet.forward.x > 0.05f, "turned right: " + jet.forward);
        Assert.True(jet.position.z > 20);
        Assert.True(Active("AirPlane").transform.localRotation.z < -0.05f, "banked right");
        Assert.True(jet.GetComponent<AudioSource>().pitch > 1.2f);
        Assert.True(Vector3.Distance(Active("Main Camera").transform.position, jet.position) < 10, "camera follows");
        NoException();
    }

    // airplane.FixedUpdate per saved scheme (2, the stick, is tested above). Scheme 4 steers from
    // the tilt minus the calibrated one: held at -0.3 when calibrated, -0.1 is a turn to the right,
    // where scheme 1 would turn left.
    [Theory]
    [InlineData(1, "tilt 0 0 0", "tilt 0.5 0 0")]
    [InlineData(3, "tilt 0 0 0", "axis Horizontal 1")]
    [InlineData(4, "tilt -0.3 0 0", "tilt -0.1 0 0")]
    public void Steering_EachSchemeTurnsTheJetRight(int control, string held, string steer)
    {
        PlayerPrefs.SetInt("Control", control);
        Load(2);
        Run(held, "wait 9", steer, "wait 1");

        Assert.True(Active("PlayerJet").transform.forward.x > 0.05f, "turned right");
        NoException();
    }

    // airplane.Update: the mesh banks up to its limit (z about -0.5) and no further while the stick is held right.
    [Fact]
    public void Banking_StopsAtItsLimit()
    {
        Load(2);
        Run("wait 9", "stick 50 0", "wait 3");

        Assert.InRange(Active("AirPlane").transform.localRotation.z, -0.6f, -0.45f);
    }

    // fly: an AI aircraft leaving the height band or the map is put back inside.
    [Theory]
    [InlineData(0, 2, 200, 0, 15.1f, 200)]
    [InlineData(0, 130, 200, 0, 69.9f, 200)]
    [InlineData(-800, 20, 200, -100, 20, 200)]
    [InlineData(1100, 20, 200, 350, 20, 200)]
    [InlineData(0, 20, -800, 0, 20, -290)]
    [InlineData(0, 20, 900, 0, 20, 190)]
    public void Fly_KeepsEnemyInsideTheMap(float x, float y, float z, float ex, float ey, float ez)
    {
        Load(2);
        Run("wait 0.1");
        Transform enemy = Active("Enemy_Plane1").transform;
        enemy.position = new Vector3(x, y, z);
        Run("wait 0.04");

        Assert.Equal(new Vector3(ex, ey, ez), enemy.position);
    }

    // TankMovement: the tank drives to its first patrol point, then turns for the second.
    [Fact]
    public void Tank_PatrolsBetweenItsPoints()
    {
        Load(2);
        Run("wait 8.5");

        Assert.Equal(Active("Patrol_Point2").transform.position, Active("Tank1").GetComponent<NavMeshAgent>().destination);
        Assert.False(TankMovement.TM.Once);
    }
}
