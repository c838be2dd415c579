using UnityEngine;

/// <summary>
/// AsRchit points to the instance that started last. HitRC defaults to 10.
/// </summary>
public class ASRocketHit : MonoBehaviour
{
    public int HitRC = 10;
    public static ASRocketHit AsRchit;

    public Transform impactprefab;
    public Transform explosion;
    public Transform pieces;
    // Use this for initialization

    private void Start()
    {
        AsRchit = this;
    }



    // Update is called once per frame
    void Update()
    {

    }

}
