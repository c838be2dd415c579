/*
 * Keeps an AI aircraft inside a fixed flight box. Each frame it draws five debug rays from the
 * Ray_pos points. While the game is not paused, it teleports the aircraft back inward whenever its
 * altitude or its x or z position leaves the allowed limits.
 */
using UnityEngine;

public class fly : MonoBehaviour
{

    public Transform target;
    private float distance;
    private float MoveSpeed = 20;
    private float MaxDist = 250;
    private float MinDist = 170;
    private RaycastHit hitFT;
    private RaycastHit hitFT1;
    private RaycastHit hitFT2;
    private RaycastHit hitLT;
    private RaycastHit hitRT;
    private Rigidbody rb;
    /// <summary>
    /// Update reads entries 0 to 4, so at least five points must be assigned.
    /// </summary>
    public GameObject[] Ray_pos;
    private bool turn;
    private Vector3 direction;
    public FlightSystem myFlight;
    public AIController myAIcontroller;

    // Use this for initialization
    void Start()
    {
        myFlight = gameObject.GetComponent<FlightSystem>();
        myAIcontroller = gameObject.GetComponent<AIController>();
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 forward = transform.TransformDirection(Vector3.forward) * 30;
        Vector3 left = transform.TransformDirection(Vector3.left) * 30;
        Vector3 right = transform.TransformDirection(Vector3.right) * 30;
        Debug.DrawRay(Ray_pos[0].transform.position, forward, Color.green);
        Debug.DrawRay(Ray_pos[1].transform.position, right, Color.green);
        Debug.DrawRay(Ray_pos[2].transform.position, left, Color.green);
        Debug.DrawRay(Ray_pos[3].transform.position, forward, Color.green);
        Debug.DrawRay(Ray_pos[4].transform.position, forward, Color.green);

        // A paused game (timeScale 0) skips the limits, so nothing jumps while paused.
        if (Time.timeScale != 0)
        {
            // Below 5 the aircraft is lifted to 15.1, and above 120 it drops to 69.9, in both
            // cases inside the range rather than onto its edge.
            if (transform.position.y <= 5f)
            {
                transform.position = new Vector3(transform.position.x, 15.1f, transform.position.z);
            }

            if (transform.position.y > 120f)
            {
                transform.position = new Vector3(transform.position.x, 69.9f, transform.position.z);
            }


            // Each axis is checked on its own and only that coordinate changes. At x = -710 the
            // aircraft jumps to x = -100 and keeps its y and z.
            if (transform.position.x < -704)
            {
                transform.position = new Vector3(-100, transform.position.y, transform.position.z);
            }
            if (transform.position.x > 1002)
            {
                transform.position = new Vector3(350, transform.position.y, transform.position.z);
            }
            if (transform.position.z < -760)
            {
                transform.position = new Vector3(transform.position.x, transform.position.y, -290);
            }
            if (transform.position.z > 830)
            {
                transform.position = new Vector3(transform.position.x, transform.position.y, 190);
            }
        }
    }

    void Normal_Angle()
    {
        // Sets the identity rotation, levelling the aircraft so it faces world forward.
        gameObject.transform.rotation = Quaternion.Euler(0, 0, 0);
    }
}
