// Stand-in for the Unity engine, not the engine: the components the scripts use. There is no rendering,
// no sound and no animation clip: sprites are blank placeholders, AudioSource says what plays and Animator
// records what it is told.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        public static Camera main
        {
            get { GameObject go = GameObject.FindGameObjectWithTag("MainCamera"); return go == null ? null : go.GetComponent<Camera>(); }
        }

        // Orthographic: the screen spans 2 * orthographicSize in height around the camera.
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float h = orthographicSize, w = h * Screen.width / Screen.height;
            Vector3 c = transform.position;
            return new Vector3(c.x + (p.x / Screen.width * 2 - 1) * w, c.y + (p.y / Screen.height * 2 - 1) * h, c.z + p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            float h = orthographicSize, w = h * Screen.width / Screen.height;
            Vector3 c = transform.position;
            return new Vector3(((p.x - c.x) / w + 1) / 2 * Screen.width, ((p.y - c.y) / h + 1) / 2 * Screen.height, p.z - c.z);
        }
    }

    // A blank placeholder, 1x1 world units unless made otherwise.
    public class Sprite : Object
    {
        internal readonly Vector2 size;
        public Sprite(string name, float width = 1, float height = 1) { this.name = name; size = new Vector2(width, height); }
    }

    public class Renderer : Component
    {
        public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);

        // The sprite's size times the scale, at the position.
        public override Bounds bounds
        {
            get
            {
                Vector3 s = transform.lossyScale;
                float w = sprite == null ? 0 : sprite.size.x, h = sprite == null ? 0 : sprite.size.y;
                return new Bounds(transform.position, new Vector3(w * s.x, h * s.y, 0));
            }
        }
    }

    // No clips: it records the triggers, bools and states it is given.
    public class Animator : Behaviour
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public string lastTrigger { get; private set; }
        public string state { get; private set; }
        public void SetTrigger(string name) { lastTrigger = name; }
        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) { return bools.TryGetValue(name, out bool v) && v; }
        public IEnumerable<string> boolNames { get { return bools.Keys; } }
        public void Play(string stateName) { state = stateName; }
        internal override void Cloned() { bools = new Dictionary<string, bool>(bools); }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    // Prints what plays.
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool playOnAwake;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine("audio: " + name + " plays " + (clip == null ? "nothing" : clip.name));
        }

        public void Stop()
        {
            if (isPlaying) Console.WriteLine("audio: " + name + " stops");
            isPlaying = false;
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider { }

    public class Collider2D : Behaviour { }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        // Two boxes, each turned by its z angle, overlap unless the direction of a side of one of them parts them.
        internal bool Overlaps(BoxCollider2D o)
        {
            Box a = new Box(this), b = new Box(o);
            foreach (Vector2 axis in new[] { a.u, a.v, b.u, b.v })
                if (Math.Abs(a.Along(axis) - b.Along(axis)) >= a.Reach(axis) + b.Reach(axis)) return false;
            return true;
        }

        // A collider's box in the world: its centre, its side directions u and v, and its half sizes along them.
        struct Box
        {
            public Vector2 u, v;
            Vector3 centre;
            float halfWidth, halfHeight;

            public Box(BoxCollider2D c)
            {
                Vector3 s = c.transform.lossyScale;
                double r = c.transform.angle * Math.PI / 180;
                u = new Vector2((float)Math.Cos(r), (float)Math.Sin(r));
                v = new Vector2(-u.y, u.x);
                centre = c.transform.position;
                halfWidth = Math.Abs(c.size.x * s.x) / 2;
                halfHeight = Math.Abs(c.size.y * s.y) / 2;
            }

            public float Along(Vector2 axis) { return centre.x * axis.x + centre.y * axis.y; }

            // Half the box's extent along the axis.
            public float Reach(Vector2 axis)
            {
                return halfWidth * Math.Abs(u.x * axis.x + u.y * axis.y) + halfHeight * Math.Abs(v.x * axis.x + v.y * axis.y);
            }
        }
    }

    public class Material : Object { }

    public class Font : Object
    {
        public Font(string name) { this.name = name; }
    }
}

namespace UnityEngine.SceneManagement
{
    // The scripts only name this namespace; scenes are built by the start.
    public static class SceneManager { }
}
