// Stand-in for the CnControls on-screen joystick kit: a drag sets the Horizontal and Vertical axes.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace CnControls
{
    public static class CnInputManager
    {
        internal static readonly Dictionary<string, float> Axes = new Dictionary<string, float>();

        public static float GetAxis(string name)
        {
            float value;
            return Axes.TryGetValue(name, out value) ? value : 0f;
        }
    }

    public class SimpleJoystick : MonoBehaviour
    {
        public bool HideOnRelease;
        public float MovementRange = 50;

        /// <summary>The stick dragged to this offset from its centre, in pixels.</summary>
        public void OnDrag(Vector2 offset)
        {
            CnInputManager.Axes["Horizontal"] = Mathf.Clamp(offset.x / MovementRange, -1f, 1f);
            CnInputManager.Axes["Vertical"] = Mathf.Clamp(offset.y / MovementRange, -1f, 1f);
            ShowGraphics(true);
        }

        public void OnPointerUp()
        {
            CnInputManager.Axes.Clear();
            if (HideOnRelease)
                ShowGraphics(false);
        }

        // A joystick that goes away (hidden or unloaded) lets go of its axes.
        void OnDisable()
        {
            CnInputManager.Axes.Clear();
        }

        void ShowGraphics(bool show)
        {
            foreach (Image image in GetComponentsInChildren<Image>())
                image.enabled = show;
        }
    }
}
