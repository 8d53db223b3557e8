// Stand-in for UnityEngine.UI's Selectable, Button, SpriteState, Slider, Scrollbar, InputField and LayoutGroup: data holders with their events.
using UnityEngine.EventSystems;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public struct SpriteState
    {
        public Sprite highlightedSprite { get; set; }
        public Sprite pressedSprite { get; set; }
        public Sprite disabledSprite { get; set; }
    }

    public class Selectable : UIBehaviour
    {
        public SpriteState spriteState { get; set; }
    }

    public class Button : Selectable
    {
        public UnityEvent onClick { get; set; } = new UnityEvent();
    }

    public class Slider : Selectable
    {
        public enum Direction
        {
            LeftToRight,
            RightToLeft,
            BottomToTop,
            TopToBottom,
        }

        [System.Serializable]
        public class SliderEvent : UnityEvent<float>
        {
        }

        float m_Value;

        // The range is 0..1.
        public float value { get => m_Value; set => m_Value = Mathf.Clamp01(value); }
    }

    public class Scrollbar : Selectable
    {
        float m_Value;

        /// <summary>
        /// Setting the value raises no event here, whereas Unity's Scrollbar invokes onValueChanged
        /// when the value changes.
        /// </summary>
        public float value { get => m_Value; set => m_Value = Mathf.Clamp01(value); }
    }

    public class InputField : Selectable
    {
        public delegate char OnValidateInput(string text, int charIndex, char addedChar);
    }

    public class LayoutGroup : UIBehaviour
    {
    }
}
