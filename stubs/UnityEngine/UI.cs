// Stand-in for Unity's UI, not the engine: a Text that holds what it shows, a Slider whose value a finger sets.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) { listeners.Add(call); }
        public void Invoke(T0 arg0) { foreach (UnityAction<T0> l in listeners.ToArray()) l(arg0); }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public Font font;
        public int fontSize = 14;
    }

    public class Slider : Behaviour
    {
        float current;
        public Events.UnityEvent<float> onValueChanged = new Events.UnityEvent<float>();

        // A changed value calls onValueChanged, as in Unity.
        public float value
        {
            get { return current; }
            set { if (current == value) return; current = value; onValueChanged.Invoke(value); }
        }
    }
}
