// Stands in for Unity's input: Input read by the scripts and fed by a host or a test, KeyCode, Touch, TouchPhase.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { None = 0, Escape = 27 }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        static HashSet<KeyCode> keysQueued = new HashSet<KeyCode>(), keysDown = new HashSet<KeyCode>();
        static HashSet<string> buttonsQueued = new HashSet<string>(), buttonsDown = new HashSet<string>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly List<Touch> touchList = new List<Touch>();
        static readonly List<Touch> touchesQueued = new List<Touch>();
        static readonly List<int> endsQueued = new List<int>();
        static string[] joystickNames = new string[0];

        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
        public static bool GetButton(string buttonName) => buttonsDown.Contains(buttonName);
        /// <summary>
        /// GetButton reads the same set as GetButtonDown, so it is true only in the frame after
        /// PressButton; Unity's GetButton stays true while the button is held.
        /// </summary>
        public static bool GetButtonDown(string buttonName) => buttonsDown.Contains(buttonName);
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0f;
        public static Touch[] touches => touchList.ToArray();
        public static int touchCount => touchList.Count;
        public static bool multiTouchEnabled { get; set; } = true;
        public static Vector3 acceleration { get; set; }
        public static string[] GetJoystickNames() => (string[])joystickNames.Clone();

        // For the host and tests: what happens in the next frame.
        public static void PressKey(KeyCode key) => keysQueued.Add(key);
        public static void PressButton(string name) => buttonsQueued.Add(name);
        public static void SetAxis(string name, float value) => axes[name] = value;
        public static void BeginTouch(int fingerId, Vector2 position) =>
            touchesQueued.Add(new Touch { fingerId = fingerId, position = position, phase = TouchPhase.Began });
        public static void EndTouch(int fingerId) => endsQueued.Add(fingerId);
        public static void SetJoystickNames(params string[] names) => joystickNames = (string[])names.Clone();

        internal static void BeginFrame()
        {
            (keysDown, keysQueued) = (keysQueued, keysDown);
            (buttonsDown, buttonsQueued) = (buttonsQueued, buttonsDown);
            touchList.AddRange(touchesQueued);
            touchesQueued.Clear();
            foreach (int id in endsQueued)
            {
                int i = touchList.FindIndex(t => t.fingerId == id);
                if (i >= 0) touchList[i] = new Touch { fingerId = id, position = touchList[i].position, phase = TouchPhase.Ended };
            }
            endsQueued.Clear();
        }

        internal static void EndFrame()
        {
            keysDown.Clear();
            buttonsDown.Clear();
            touchList.RemoveAll(t => t.phase == TouchPhase.Ended);
            for (int i = 0; i < touchList.Count; i++)
            {
                Touch t = touchList[i];
                // Touch positions never change, so after the frame they began in, touches read
                // Stationary until ended; Unity reports Moved when a finger moves.
                t.phase = TouchPhase.Stationary;
                touchList[i] = t;
            }
        }

        internal static void Reset()
        {
            keysQueued.Clear();
            keysDown.Clear();
            buttonsQueued.Clear();
            buttonsDown.Clear();
            axes.Clear();
            touchList.Clear();
            touchesQueued.Clear();
            endsQueued.Clear();
            joystickNames = new string[0];
            multiTouchEnabled = true;
            acceleration = Vector3.zero;
        }
    }
}
