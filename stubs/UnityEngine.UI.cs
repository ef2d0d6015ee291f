// Stand-in for the Unity engine's UI module: the members this project calls. Nothing is drawn.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Color color;
    }

    public class GraphicRaycaster : Behaviour { }

    public class ScrollRect : Behaviour
    {
        public RectTransform content;
        public float verticalNormalizedPosition;
    }

    public class Toggle : Behaviour
    {
        bool on;
        public UnityEvent<bool> onValueChanged = new UnityEvent<bool>();

        public bool isOn
        {
            get { return on; }
            set
            {
                if (on == value) return;
                on = value;
                onValueChanged.Invoke(value);
            }
        }
    }
}
