/*
 * Each LateUpdate moves the camera toward a point height above and distance behind the player,
 * measured in the player's local space. The camera then turns toward the player, either eased with
 * the player's up axis or at once. In levels 0 to 15 the player is found by tag every frame, and
 * when there is none the camera stays where it is.
 */
using System;
using UnityEngine;

[Serializable]
public class smoothfollow : MonoBehaviour
{
    private Transform target;
    public GameObject player;
    public float distance = 3.0f;
    public float height = 3.0f;
    public float damping = 5.0f;
    public bool smoothRotation = true;
    public float rotationDamping = 10.0f;

    public void Start() { }

    public void LateUpdate()
    {
        if (Application.loadedLevel == 0)
            player = GameObject.FindWithTag("Player");
        if (Application.loadedLevel >= 1 && Application.loadedLevel < 16)
            if (Fading_Screen.FS.IsStart)
                player = GameObject.FindWithTag("Player");
            else
                player = GameObject.FindWithTag("Player");
        if (player == null)
            return;

        target = player.transform;
        var  wantedPosition = target.TransformPoint(0, height, -distance);
        // At 60 fps with damping 5, the camera covers about 8% of the remaining gap each frame.
        transform.position = Vector3.Lerp(transform.position, wantedPosition, Time.deltaTime * damping);
        if (smoothRotation)
        {
            var  wantedRotation = Quaternion.LookRotation(target.position - transform.position, target.up);
            transform.rotation = Quaternion.Slerp(transform.rotation, wantedRotation, Time.deltaTime * rotationDamping);
        }
        else transform.LookAt(target, Vector3.up);
    }
}
