// The start's commands, one a line, as a player's finger and the platform would give them to the game.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    static Dictionary<FieldInfo, object> statics;

    // A fresh launch: a new scene, and the game's static fields as a new process has them (taken once,
    // right after their initializers ran).
    public static void Launch(string prefsFile)
    {
        Engine.Reset();
        if (statics == null)
        {
            Type[] types = typeof(PlayerController).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters).ToArray();
            // Open generic types are left out because their class constructors cannot be run and
            // their static fields cannot be read.
            foreach (Type t in types) System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(t.TypeHandle);
            // Only mutable statics are kept; const and readonly fields are skipped because they
            // cannot be written back.
            statics = types.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                .Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));
        }
        // On every launch, including the first, each field gets back the value it had when the
        // snapshot was taken, however an earlier run changed it.
        foreach (KeyValuePair<FieldInfo, object> s in statics) s.Key.SetValue(null, s.Value);
        // Prefs are opened before the scene is built and loaded, so scripts that read them find
        // this file's values; a null path keeps them in memory only.
        PlayerPrefs.Open(prefsFile);
        Scene.Build();
        Engine.Load();
    }

    public static void Do(string line)
    {
        List<string> w = Words(line);
        if (w.Count == 0) return;
        // Looked up for any command with a second word; wait, press, drag and state ignore it.
        GameObject go = w.Count > 1 ? Engine.Find(w[1], true) : null;
        // These need every number they name: "press 1" has no third word and throws, and text that
        // is not a number throws a FormatException.
        if (w[0] == "wait") Engine.Run(F(w[1]));
        else if (w[0] == "press") Engine.Press(F(w[1]), F(w[2]));
        else if (w[0] == "drag") Engine.Drag(F(w[1]), F(w[2]), F(w[3]));
        else if (w[0] == "release") Engine.Release();
        else if (w[0] == "state")
        {
            Console.WriteLine("GameState " + GlobalVariable.GameState);
            foreach (KeyValuePair<string, object> p in Engine.SavedPrefs())
                Console.WriteLine("  " + p.Key + " = " + Convert.ToString(p.Value, CultureInfo.InvariantCulture));
        }
        else if (go == null) Console.WriteLine(w.Count > 1 ? "no object named " + w[1] : "unknown command: " + line);
        else if (w[0] == "click") { if (!Engine.Click(go)) Console.WriteLine("nothing was hit at " + w[1]); }
        else if (w[0] == "slide") go.GetComponent<Slider>().value = F(w[2]);
        else if (w[0] == "send" && (w[2] == "OnPayCallBack" || w[2] == "removeAd")) Console.WriteLine("refused: only the store confirms a payment");
        else if (w[0] == "send")
        {
            // The argument is the rest of the line as it stands, so it may hold quotes (JSON).
            string arg = line.Substring(line.IndexOf(" " + w[2], line.IndexOf(w[1]) + w[1].Length) + 1 + w[2].Length).Trim();
            // An empty remainder sends null, so the receiving method gets no argument.
            go.SendMessage(w[2], arg == "" ? null : arg);
        }
        else if (w[0] == "show") Console.WriteLine(Describe(go));
        else Console.WriteLine("unknown command: " + line);
    }

    /// <summary>
    /// One line per object; a component's part is added only when the object has that component.
    /// </summary>
    static string Describe(GameObject go)
    {
        string s = go.name + " " + go.transform.position + (go.activeInHierarchy ? " active" : " inactive");
        SpriteRenderer sr = go.GetComponent<SpriteRenderer>();
        if (sr != null) s += " sprite=" + (sr.sprite == null ? "none" : sr.sprite.name) + (sr.color.a < 1 ? " alpha=" + sr.color.a.ToString("0.00", CultureInfo.InvariantCulture) : "");
        Text text = go.GetComponent<Text>();
        if (text != null) s += " text=\"" + text.text + "\"";
        Slider slider = go.GetComponent<Slider>();
        if (slider != null) s += " value=" + slider.value.ToString(CultureInfo.InvariantCulture);
        Animator anim = go.GetComponent<Animator>();
        if (anim != null) s += " trigger=" + (anim.lastTrigger ?? "none") + string.Concat(anim.boolNames.Select(b => " " + b + "=" + anim.GetBool(b)));
        BoxCollider2D box = go.GetComponent<BoxCollider2D>();
        BoxCollider box3 = go.GetComponent<BoxCollider>();
        // When an object has both kinds of collider, the 2D one is reported.
        if (box != null || box3 != null) s += " collider=" + (box != null ? box.enabled : box3.enabled);
        return s;
    }

    /// <summary>
    /// The invariant culture makes "0.5" parse the same on every machine.
    /// </summary>
    static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

    // Words split at spaces; a name with a space goes in quotes.
    static List<string> Words(string line)
    {
        List<string> words = new List<string>();
        string[] parts = line.Trim().Split('"');
        for (int i = 0; i < parts.Length; i++)
            if (i % 2 == 1) words.Add(parts[i]);
            else words.AddRange(parts[i].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
        return words;
    }
}
