// Stand-in for Unity's UI: Text, Image and Button (whose onClick listeners run when invoked), UnityEvent, and an EventSystem whose pointer is never over the UI.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            listeners.Add(call);
        }

        public void Invoke()
        {
            foreach (UnityAction call in listeners.ToArray())
            {
                call();
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color { get; set; } = Color.white;
    }

    public class Text : Graphic
    {
        public string text { get; set; } = "";
        public int fontSize { get; set; } = 14;
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
        public float fillAmount { get; set; } = 1f;
    }

    public class Button : Behaviour
    {
        public ButtonClickedEvent onClick { get; private set; } = new ButtonClickedEvent();

        public class ButtonClickedEvent : Events.UnityEvent
        {
        }

        internal override void Cloned()
        {
            onClick = new ButtonClickedEvent();
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : Behaviour
    {
        public static EventSystem current { get; } = new EventSystem();

        /// <summary>
        /// Always false here, so no tap counts as landing on UI; Unity reports whether the pointer
        /// is over a UI element.
        /// </summary>
        public bool IsPointerOverGameObject(int pointerId) => false;
    }
}
