using UnityEngine;

public class AccelerometerCalibrator : MonoBehaviour
{

    private static Vector3 FirstInput;
    public static Vector3 CalliberatedInput;

    // Use this for initialization
    void Start()
    {
        FirstInput = Vector3.zero;
    }

    // Update is called once per frame
    void Update()
    {
        // Each frame the saved baseline is subtracted from the raw tilt. Until Calliberate is
        // called, the baseline is zero and the output is raw input.
        CalliberatedInput = Input.acceleration - FirstInput;
    }

    /// <summary>
    /// Call this while the device is held in its neutral pose.
    /// </summary>
    public static void Calliberate()
    {
        FirstInput = Input.acceleration;
    }
}
