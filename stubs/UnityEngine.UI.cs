// Stand-in for Unity's UI widgets (UnityEngine.UI): they hold what the game shows (texts, sprites,
// states) and the listeners of their events. Nothing is drawn.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color { get; set; } = Color.white;

        internal override void CopyState(Component from)
        {
            base.CopyState(from);
            color = ((Graphic)from).color;
        }
    }

    public class Text : Graphic
    {
        public string text { get; set; } = "";

        internal override void CopyState(Component from)
        {
            base.CopyState(from);
            text = ((Text)from).text;
        }
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }

        internal override void CopyState(Component from)
        {
            base.CopyState(from);
            sprite = ((Image)from).sprite;
        }
    }

    public class Selectable : Behaviour
    {
        public bool interactable { get; set; } = true;

        public bool IsInteractable() { return interactable; }

        internal override void CopyState(Component from)
        {
            base.CopyState(from);
            interactable = ((Selectable)from).interactable;
        }
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }

        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
    }

    public class Toggle : Selectable
    {
        public class ToggleEvent : UnityEvent<bool> { }

        private bool on;

        public ToggleEvent onValueChanged { get; set; } = new ToggleEvent();

        /// <summary>Setting a new value calls the listeners, as Unity does.</summary>
        public bool isOn
        {
            get { return on; }
            set
            {
                if (on == value)
                    return;
                on = value;
                onValueChanged.Invoke(value);
            }
        }

        internal override void CopyState(Component from)
        {
            base.CopyState(from);
            on = ((Toggle)from).on;
        }
    }

    public class Slider : Selectable
    {
        public float minValue { get; set; }

        public float maxValue { get; set; } = 1f;

        public float value { get; set; }
    }

    public class InputField : Selectable
    {
        public string text { get; set; } = "";

        internal override void CopyState(Component from)
        {
            base.CopyState(from);
            text = ((InputField)from).text;
        }
    }

    public class ScrollRect : Behaviour
    {
        public float verticalNormalizedPosition { get; set; } = 1f;
    }

    public class GridLayoutGroup : Behaviour { }

    public class Outline : Behaviour { }
}

// Unity's event system (UnityEngine.EventSystems, in the same UI package): the pointer callbacks a
// widget's component receives. The stand-in has no pointer: a test calls them as a pointer would.
namespace UnityEngine.EventSystems
{
    public class PointerEventData { }

    public interface IEventSystemHandler { }

    public interface IPointerEnterHandler : IEventSystemHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }

    public interface IPointerExitHandler : IEventSystemHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }
}
