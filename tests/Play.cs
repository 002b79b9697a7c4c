using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine and the game keep static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// A fresh launch of the start's scene, driven by its commands; what the game prints is kept.
public abstract class Play : IDisposable
{
    readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;
    protected readonly string prefs = Path.GetTempFileName();

    protected Play()
    {
        Console.SetOut(output);
    }

    // A script that threw is printed as the engine does; no test may leave one.
    public void Dispose()
    {
        Console.SetOut(console);
        File.Delete(prefs);
        Assert.DoesNotContain("Exception", output.ToString());
    }

    // Saved lines "int KEY VALUE" go in the prefs file first; a returning player has isFirstPlay.
    protected string Launch(params string[] saved)
    {
        File.WriteAllLines(prefs, saved.Select(s => string.Join("\t", s.Split(' ', 3))));
        Host.Launch(prefs);
        UnityEngine.Random.seed = 7;
        return output.ToString();
    }

    protected string LaunchReturning(params string[] saved)
    {
        return Launch(saved.Append("int isFirstPlay 1").ToArray());
    }

    protected string Do(params string[] commands)
    {
        int start = output.GetStringBuilder().Length;
        foreach (string c in commands) Host.Do(c);
        return output.ToString().Substring(start);
    }

    protected string Show(string name)
    {
        return Do("show " + name);
    }

    protected static GameObject Obj(string name)
    {
        return Engine.Find(name, true);
    }

    protected static Vector3 Pos(string name)
    {
        return Obj(name).transform.position;
    }

    // From the menu after loading: a swipe, and the 2 s until the round runs.
    protected string StartRound()
    {
        return Do("wait 3", "press 0 -1", "drag 0 1 0.3", "release", "wait 2.1");
    }

    // Drags a finger so that the player ends at (x, y); the player moves by the finger's steps times the sensitivity.
    protected string DragPlayerTo(float x, float y)
    {
        Vector3 p = Pos("player");
        float s = Obj("player").GetComponent<PlayerController>().sensitivity;
        return Do("press 0 -2", "drag " + Num(((x - p.x) / s)) + " " + Num(-2 + (y - p.y) / s) + " 0.5", "release");
    }

    // A hazard shows where the player stands, as BarrierInit would at a random spot.
    protected string HitBy(string name)
    {
        Obj(name).transform.position = Pos("player");
        return Do("wait 0.02");
    }

    protected static string Num(float f)
    {
        return f.ToString("0.###", System.Globalization.CultureInfo.InvariantCulture);
    }

    // What the round's timer shows, in seconds.
    protected float Timer()
    {
        string shown = Obj("countTime").GetComponent<UnityEngine.UI.Text>().text.TrimEnd('s');
        return shown == "" ? 0 : float.Parse(shown);
    }

    protected string Saved()
    {
        return Do("state");
    }
}
