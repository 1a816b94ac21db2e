// Stand-in for Unity's UI and events (no rendering): the widgets the game's scripts look up and change.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        private readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void Invoke() { foreach (UnityAction call in listeners.ToArray()) call(); }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color { get; set; } = Color.white;
        public RectTransform rectTransform => (RectTransform)transform;
    }

    public class Image : Graphic
    {
    }

    public class Text : Graphic
    {
        public string text { get; set; } = string.Empty;
        public int fontSize { get; set; } = 30;
        public FontStyle fontStyle { get; set; }
    }

    public class Selectable : MonoBehaviour
    {
        public bool interactable { get; set; } = true;
    }

    public class Button : Selectable
    {
        public UnityEvent onClick { get; } = new UnityEvent();
    }

    public class Toggle : Selectable
    {
        /// <summary>
        /// Setting isOn only stores the value; Unity's Toggle also raises onValueChanged.
        /// </summary>
        public bool isOn { get; set; }
    }

    public class Slider : Selectable
    {
        private float current;
        public float minValue { get; set; }
        public float maxValue { get; set; } = 1f;
        public bool wholeNumbers { get; set; }

        public float value
        {
            get => current;
            // Clamps and rounds like Unity's Slider, but raises no onValueChanged.
            set
            {
                float clamped = Math.Clamp(value, minValue, maxValue);
                current = wholeNumbers ? MathF.Round(clamped) : clamped;
            }
        }
    }
}
