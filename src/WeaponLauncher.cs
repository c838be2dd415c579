using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Guided-missile launcher. Each press launches one missile while Ammo lasts; when the last one is
/// gone it sets "EmptyAmmo" so that UI_Manager opens the missile offer.
/// </summary>
public class WeaponLauncher : MonoBehaviour
{
    public static WeaponLauncher WP;
    public bool IsGuided;
    public Text NumofAmmo;
    public int Ammo = 5;
    public int AmmoMax = 5;
    public GameObject Missile;
    public Transform LaunchPoint;
    public float LifeTimeMissile = 3f;
    bool start_fire;

    void Awake()
    {
        WP = this;
    }

    public void fire_true()
    {
        start_fire = true;
        if (Ammo <= 0)
            return;
        GameObject MissileClone = Instantiate(Missile, LaunchPoint.position, LaunchPoint.rotation) as GameObject;
        // Pushed along the jet's nose as JetFire pushes its rockets.
        Vector3 forward = transform.TransformDirection(Vector3.forward) * 80;
        MissileClone.GetComponentInChildren<Rigidbody>().AddForce(forward * 120, ForceMode.Impulse);
        Destroy(MissileClone, LifeTimeMissile);
        Ammo--;
        NumofAmmo.text = string.Empty + Ammo;
        if (Ammo == 0)
        {
            PlayerPrefs.SetInt("EmptyAmmo", 1);
        }
    }

    public void fire_false()
    {
        start_fire = false;
    }
}
