/*
 * Destroys its GameObject waitTime seconds after Start, ten by default.
 */
using System;
using UnityEngine;

[Serializable]
public class DestroyAfterDelay : MonoBehaviour
{
    public float waitTime = 10;

    public void Start()
    {
        Destroy(this.gameObject, waitTime);
    }
}
