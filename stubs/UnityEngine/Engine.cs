// Stand-in for the Unity engine, not the engine: the scene, its frames, Invoke, 2D triggers and input.
// Engine is the stand-in's own entry for the start (the host's part): build a scene, load it, run frames,
// move one finger, click an object, reset for a fresh launch.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        // One frame is 0.01 s of game time.
        public const float frame = 0.01f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<MonoBehaviour> toStart = new List<MonoBehaviour>();
        static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static bool loaded;
        internal static double time;
        static long order;
        static Vector2 finger;

        class Invocation
        {
            public MonoBehaviour target;
            public string method;
            public double due, rate;
            public long order;
            public bool cancelled;
        }

        // Everything back to a fresh launch, with PlayerPrefs in memory until PlayerPrefs.Open names a file.
        public static void Reset()
        {
            objects.Clear();
            invokes.Clear();
            toStart.Clear();
            touching.Clear();
            loaded = false;
            time = 0;
            Time.timeScale = 1;
            Input.Reset();
            PlayerPrefs.Open(null);
        }

        // Takes a built object out of the scene, to be cloned with Instantiate.
        public static void Prefab(GameObject go)
        {
            Remove(go);
        }

        // Awake for the whole scene, then Start.
        public static void Load()
        {
            loaded = true;
            foreach (GameObject go in objects.ToList())
                if (go.transform.parent == null && go.activeSelf) Wake(go);
            foreach (GameObject go in objects.Where(o => o.activeInHierarchy))
                foreach (AudioSource s in go.components.OfType<AudioSource>().Where(s => s.playOnAwake)) s.Play();
            StartPending();
        }

        public static GameObject Find(string path, bool inactiveToo)
        {
            string[] parts = path.Split('/');
            return objects.FirstOrDefault(o => (inactiveToo || o.activeInHierarchy) && PathMatches(o.transform, parts, parts.Length - 1));
        }

        static bool PathMatches(Transform t, string[] parts, int i)
        {
            if (i < 0) return true;
            if (i == 0 && parts[0] == "") return t == null;
            return t != null && t.name == parts[i] && PathMatches(t.parent, parts, i - 1);
        }

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / frame); i > 0; i--) Step();
        }

        // FixedUpdate, 2D trigger checks, Update, then every due Invoke.
        public static void Step()
        {
            time += frame * Time.timeScale;
            Input.BeginFrame();
            StartPending();
            List<MonoBehaviour> scripts = objects.Where(o => o.activeInHierarchy)
                .SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(m => m.enabled && m.started).ToList();
            if (Time.timeScale > 0)
            {
                foreach (MonoBehaviour m in scripts) Call(m, "FixedUpdate", null);
                Triggers();
            }
            foreach (MonoBehaviour m in scripts) Call(m, "Update", null);
            // Invokes run on scaled time: timeScale 0 freezes them.
            if (Time.timeScale > 0) foreach (Invocation inv in invokes.Where(i => i.due <= time + 1e-4).OrderBy(i => i.due).ThenBy(i => i.order).ToList())
            {
                if (inv.cancelled) continue;
                if (inv.rate < 0) { inv.cancelled = true; invokes.Remove(inv); }
                else inv.due += inv.rate;
                if (inv.target.destroyed) continue;
                if (!Call(inv.target, inv.method, null))
                    Debug.Log("Trying to Invoke method: " + inv.target.GetType().Name + "." + inv.method + " couldn't be called.");
            }
        }

        // One finger, in world units.
        public static void Press(float x, float y) { MoveTo(x, y); Input.Press(); }
        public static void Release() { Input.Release(); }

        public static void MoveTo(float x, float y)
        {
            finger = new Vector2(x, y);
            Input.mousePosition = Camera.main.WorldToScreenPoint(new Vector3(x, y, 0));
        }

        // Moves the finger there in a straight line, one step a frame.
        public static void Drag(float x, float y, float seconds)
        {
            Vector2 from = finger;
            int n = Math.Max(1, (int)Math.Round(seconds / frame));
            for (int i = 1; i <= n; i++)
            {
                MoveTo(from.x + (x - from.x) * i / n, from.y + (y - from.y) * i / n);
                Step();
            }
        }

        // OnMouseDown then OnMouseUp, for an active object whose collider is enabled and which lies in the camera's view.
        public static bool Click(GameObject go)
        {
            if (go == null || !go.activeInHierarchy) return false;
            bool collider = go.components.Any(c => (c is Collider c3 && c3.enabled) || (c is Collider2D c2 && c2.enabled));
            Vector3 s = Camera.main.WorldToScreenPoint(go.transform.position);
            if (!collider || s.x < 0 || s.x > Screen.width || s.y < 0 || s.y > Screen.height) return false;
            // A tap comes in a frame of its own, after the Starts of objects shown before it.
            StartPending();
            foreach (MonoBehaviour m in go.components.OfType<MonoBehaviour>().ToList()) Call(m, "OnMouseDown", null);
            foreach (MonoBehaviour m in go.components.OfType<MonoBehaviour>().ToList()) Call(m, "OnMouseUp", null);
            return true;
        }

        public static IEnumerable<KeyValuePair<string, object>> SavedPrefs() { return PlayerPrefs.values.OrderBy(p => p.Key); }

        internal static void Remove(GameObject go)
        {
            foreach (GameObject o in Subtree(go)) objects.Remove(o);
            if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
        }

        static IEnumerable<GameObject> Subtree(GameObject go)
        {
            return new[] { go }.Concat(go.transform.children.ToList().SelectMany(c => Subtree(c.gameObject)));
        }

        internal static GameObject Clone(GameObject src, Transform parent)
        {
            GameObject go = new GameObject(src.name);
            go.tag = src.tag;
            go.transform.parent = parent;
            go.transform.localPosition = src.transform.localPosition;
            go.transform.localScale = src.transform.localScale;
            go.transform.localEulerAngles = src.transform.localEulerAngles;
            foreach (Component c in src.components.Where(c => !(c is Transform)))
            {
                Component copy = (Component)c.Copy();
                copy.gameObject = go;
                copy.Cloned();
                go.components.Add(copy);
            }
            foreach (Transform child in src.transform.children.ToList()) Clone(child.gameObject, go.transform);
            if (!src.activeSelf) go.SetActive(false);
            return go;
        }

        // Awake for the scripts of an active object and its active children that were never awoken; Start comes later.
        internal static void Wake(GameObject go)
        {
            if (!go.activeInHierarchy) return;
            foreach (MonoBehaviour m in go.components.OfType<MonoBehaviour>().ToList())
            {
                if (m.awoken) continue;
                m.awoken = true;
                Call(m, "Awake", null);
                toStart.Add(m);
            }
            foreach (Transform child in go.transform.children.ToList()) Wake(child.gameObject);
        }

        static void StartPending()
        {
            foreach (MonoBehaviour m in toStart.ToList())
            {
                if (m.destroyed) { toStart.Remove(m); continue; }
                if (!m.enabled || !m.gameObject.activeInHierarchy) continue;
                toStart.Remove(m);
                m.started = true;
                Call(m, "Start", null);
            }
        }

        internal static void Schedule(MonoBehaviour target, string method, float delay, float rate)
        {
            invokes.Add(new Invocation { target = target, method = method, due = time + delay, rate = rate, order = order++ });
        }

        internal static void Cancel(MonoBehaviour target, string method)
        {
            foreach (Invocation inv in invokes.Where(i => i.target == target && (method == null || i.method == method)).ToList())
            {
                inv.cancelled = true;
                invokes.Remove(inv);
            }
        }

        // Calls a script's method by name, private ones too, with no argument or one; false when it has none.
        internal static bool Call(MonoBehaviour target, string name, object arg)
        {
            MethodInfo mi = Method(target.GetType(), name);
            if (mi == null) return false;
            try
            {
                mi.Invoke(target, mi.GetParameters().Length == 0 ? null : new[] { arg });
            }
            catch (Exception e)
            {
                Exception inner = e.InnerException ?? e;
                Debug.Log(inner.GetType().Name + ": " + inner.Message + " in " + target.GetType().Name + "." + name);
            }
            return true;
        }

        static MethodInfo Method(Type type, string name)
        {
            if (!methods.TryGetValue((type, name), out MethodInfo mi))
            {
                for (Type t = type; t != null && mi == null; t = t.BaseType)
                    mi = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
                methods[(type, name)] = mi;
            }
            return mi;
        }

        // Every enabled BoxCollider2D on an active object is a box of its size times the scales up its parents,
        // turned by the z angles up its parents.
        static void Triggers()
        {
            List<BoxCollider2D> boxes = objects.Where(o => o.activeInHierarchy)
                .SelectMany(o => o.components.OfType<BoxCollider2D>()).Where(b => b.enabled).ToList();
            // Only pairs where a script listens are worth checking.
            HashSet<BoxCollider2D> receivers = new HashSet<BoxCollider2D>(boxes.Where(b => b.gameObject.components.OfType<MonoBehaviour>()
                .Any(m => Method(m.GetType(), "OnTriggerEnter2D") != null || Method(m.GetType(), "OnTriggerExit2D") != null)));
            var now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                    if ((receivers.Contains(boxes[i]) || receivers.Contains(boxes[j])) && boxes[i].Overlaps(boxes[j])) now.Add((boxes[i], boxes[j]));
            var before = touching;
            touching = now;
            foreach (var pair in before.Where(p => !now.Contains(p))) Tell(pair, "OnTriggerExit2D");
            foreach (var pair in now.Where(p => !before.Contains(p))) Tell(pair, "OnTriggerEnter2D");
        }

        static void Tell((BoxCollider2D, BoxCollider2D) pair, string message)
        {
            foreach (MonoBehaviour m in pair.Item1.gameObject.components.OfType<MonoBehaviour>().ToList()) Call(m, message, pair.Item2);
            foreach (MonoBehaviour m in pair.Item2.gameObject.components.OfType<MonoBehaviour>().ToList()) Call(m, message, pair.Item1);
        }
    }
}
