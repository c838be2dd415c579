/*
 * One second after the first Update, disables the shockwave filter on the MainCamera-tagged
 * camera, repeating this every frame afterwards.
 */
using UnityEngine;

public class Disable_Wave : MonoBehaviour
{
    public bool IsDisable;
    private bool IsEnable;
    public static Disable_Wave DW;


    void Start()
    {
        DW = this;    
    }

    void Update()
    {
        if (IsDisable)
        {
            GameObject.FindGameObjectWithTag("MainCamera").GetComponent<CameraFilterPack_Distortion_ShockWave>().enabled = false;
        }
        if (!IsEnable)
        {
            Invoke("Disable",1f);
            IsEnable = true;
        }
    }
    void Disable()
    {
        IsDisable = true;
    }
}
