// Stand-in for the Unity engine, not the engine: time, screen, input, random numbers, logging, URLs and PlayerPrefs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get { return Engine.frame * timeScale; } }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 720 by 1280 here, while Unity reports the real screen or window size.
        /// </summary>
        public static int width { get { return 720; } }
        public static int height { get { return 1280; } }
    }

    // One finger; a press or release shows in GetMouseButtonDown/Up for the next frame. As in Unity, a lifting
    // finger still counts in touchCount on that frame.
    public static class Input
    {
        static bool held, downNext, upNext, down, up;
        public static Vector3 mousePosition { get; internal set; }
        public static int touchCount { get { return held || up ? 1 : 0; } }
        public static bool GetMouseButton(int button) { return button == 0 && held; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && up; }

        internal static void Press() { held = true; downNext = true; }
        internal static void Release() { held = false; upNext = true; }

        internal static void BeginFrame()
        {
            down = downNext; up = upNext;
            downNext = upNext = false;
        }

        internal static void Reset() { held = downNext = upNext = down = up = false; mousePosition = Vector3.zero; }
    }

    public static class Random
    {
        static System.Random random = new System.Random();
        public static int seed { set { random = new System.Random(value); } }
        // The maximum is excluded.
        public static int Range(int min, int max) { return max > min ? random.Next(min, max) : min; }
        /// <summary>
        /// The maximum is never returned here, because NextDouble stays below 1; Unity's float
        /// Range includes it.
        /// </summary>
        public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    // There is no browser: the address is printed.
    public static class Application
    {
        public static void OpenURL(string url) { Console.WriteLine("open url: " + url); }
    }

    // Kept in the file that PlayerPrefs.Open names, or in memory for this run only.
    public static class PlayerPrefs
    {
        internal static Dictionary<string, object> values = new Dictionary<string, object>();
        static string file;

        public static void Open(string path)
        {
            file = path;
            values = new Dictionary<string, object>();
            if (path == null || !File.Exists(path)) return;
            foreach (string[] f in File.ReadAllLines(path).Select(l => l.Split('\t')).Where(f => f.Length == 3))
                values[f[1]] = f[0] == "int" ? int.Parse(f[2]) : f[0] == "float" ? float.Parse(f[2], CultureInfo.InvariantCulture) : (object)f[2];
        }

        public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static float GetFloat(string key, float defaultValue = 0) { return values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
        public static string GetString(string key, string defaultValue = "") { return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value); }

        static void Set(string key, object value)
        {
            // Every set rewrites the whole file at once, while Unity writes its prefs to disk only
            // on Save or on quit.
            values[key] = value;
            if (file == null) return;
            File.WriteAllLines(file, values.Select(p => (p.Value is int ? "int" : p.Value is float ? "float" : "string") + "\t" + p.Key + "\t"
                + Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
        }
    }
}
