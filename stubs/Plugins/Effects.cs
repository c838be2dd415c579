// Stand-ins for the effects, radar and flight kits that the scripts only switch or read: no
// rendering, no AI; the turret effect controller plays and stops the shell particles it is handed.
using UnityEngine;

public enum F3DFXType { SoloGun, LaserImpulse, PlasmaGun, RailGun, Vulcan }

public class F3DFXController : MonoBehaviour
{
    public static F3DFXController instance;
    public bool IsShake;
    public F3DFXType DefaultFXType;
    public Transform[] TurretSocket = new Transform[4];
    public ParticleSystem[] ShellParticles = new ParticleSystem[4];

    void Awake()
    {
        instance = this;
    }

    public void Fire()
    {
        foreach (ParticleSystem shells in ShellParticles)
            if (shells != null)
                shells.Play();
    }

    public void Stop()
    {
        foreach (ParticleSystem shells in ShellParticles)
            if (shells != null)
                shells.Stop();
    }
}

public class F3DTurret : MonoBehaviour
{
    public static F3DTurret FDT;
    public bool isFiring;

    void Awake()
    {
        FDT = this;
    }
}

public class CameraFilterPack_Distortion_ShockWave : MonoBehaviour { }

public class RadarSystem : MonoBehaviour { }

public class FlightSystem : MonoBehaviour { }

public class AIController : MonoBehaviour { }

public class JetController : MonoBehaviour
{
    public static bool Landed;

    public float sp
    {
        get { return GetComponent<Rigidbody>().velocity.magnitude; }
    }
}
