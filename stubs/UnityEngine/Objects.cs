// Stand-in for the Unity engine, not the engine: objects, components and scripts with Unity's meaning,
// kept to the members that the game's scripts and the start use.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        // As in Unity, a destroyed object counts as false.
        public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

        internal Object Copy() { return (Object)MemberwiseClone(); }

        /// <summary>
        /// This stub removes the object at once; Unity waits until after the current frame's update
        /// loop before destroying it.
        /// </summary>
        public static void Destroy(Object o)
        {
            if (o is GameObject go) Engine.Remove(go);
            else if (o is Component c && c.gameObject != null) c.gameObject.components.Remove(c);
            o.destroyed = true;
        }

        // Clones a GameObject with its children and components; the clone is named NAME(Clone).
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            // Only a GameObject can be cloned here, since any other original fails this cast,
            // unlike Unity, which also clones from a component.
            GameObject go = Engine.Clone((GameObject)(Object)original, null);
            go.name = original.name + "(Clone)";
            go.transform.position = position;
            if (Engine.loaded) Engine.Wake(go);
            return go as T;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;
        public string tag = "Untagged";
        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            active = value;
            if (value && Engine.loaded && activeInHierarchy) Engine.Wake(this);
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            components.Add(c);
            if (Engine.loaded && transform != null && activeInHierarchy) Engine.Wake(this);
            return c;
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null); }

        // Calls the method, private ones too, on every script of this object.
        public void SendMessage(string methodName, object value)
        {
            bool received = false;
            foreach (MonoBehaviour m in components.OfType<MonoBehaviour>().ToList())
                received |= Engine.Call(m, methodName, value);
            // Unity reports a missing receiver as an error with the default options; this stub
            // only prints a line.
            if (!received) Debug.Log("SendMessage " + methodName + " has no receiver!");
        }

        public static GameObject Find(string name) { return Engine.Find(name, false); }

        public static GameObject FindGameObjectWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // An undefined tag gives an empty array in this stub, unlike Unity, which throws.
            return Engine.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        internal virtual void Cloned() { }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        internal override void Cloned() { awoken = false; started = false; }

        public void Invoke(string methodName, float time) { Engine.Schedule(this, methodName, time, -1); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.Schedule(this, methodName, time, repeatRate); }
        public void CancelInvoke() { Engine.Cancel(this, null); }
        public void CancelInvoke(string methodName) { Engine.Cancel(this, methodName); }
        public static void print(object message) { Debug.Log(message); }
    }

    // World position = parent's world position + localPosition (translation only).
    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 localEulerAngles;

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        // Setting the parent keeps the world position, as in Unity.
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 world = position;
                if (parentTransform != null) parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null) value.children.Add(this);
                position = world;
            }
        }

        internal Vector3 lossyScale
        {
            get
            {
                Vector3 s = parentTransform == null ? new Vector3(1, 1, 1) : parentTransform.lossyScale;
                return new Vector3(s.x * localScale.x, s.y * localScale.y, s.z * localScale.z);
            }
        }

        // The z turn of this object and its parents, in degrees; it turns a BoxCollider2D, not the positions.
        internal float angle { get { return localEulerAngles.z + (parentTransform == null ? 0 : parentTransform.angle); } }
    }
}
