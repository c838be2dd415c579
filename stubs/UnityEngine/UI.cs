// Stands in for Unity's UI: CanvasRenderer and, in UnityEngine.UI, Graphic, Text, Image, Button, Slider.
using UnityEngine.UI;

namespace UnityEngine
{
    public sealed class CanvasRenderer : Component
    {
        float alpha = 1f;
        /// <summary>
        /// Only stores the alpha here; in Unity it changes what is drawn.
        /// </summary>
        public void SetAlpha(float alpha) => this.alpha = alpha;
    }
}

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color { get; set; } = Color.white;

        public CanvasRenderer canvasRenderer => GetComponent<CanvasRenderer>() ?? gameObject.AddComponent<CanvasRenderer>();
    }

    public class Text : Graphic
    {
        public string text { get; set; } = "";
    }

    public class Image : Graphic
    {
        float fill = 1f;

        public Sprite sprite { get; set; }
        public float fillAmount { get => fill; set => fill = Mathf.Clamp01(value); }
    }

    public class Button : MonoBehaviour
    {
        Image imageValue;

        public bool interactable { get; set; } = true;
        public Image image { get => imageValue ?? GetComponent<Image>(); set => imageValue = value; }
    }

    // value stays within minValue..maxValue, as in Unity: set the range before the value.
    public class Slider : MonoBehaviour
    {
        float min, max = 1f, current;

        public float minValue { get => min; set { min = value; current = Mathf.Clamp(current, min, max); } }
        public float maxValue { get => max; set { max = value; current = Mathf.Clamp(current, min, max); } }
        /// <summary>
        /// Setting value here calls no listeners, unlike Unity's onValueChanged.
        /// </summary>
        public float value { get => current; set => current = Mathf.Clamp(value, min, max); }
    }
}
