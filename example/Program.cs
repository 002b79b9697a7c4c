// The start: loads the scene and plays it from commands on standard input (see README).
using System;

public static class Program
{
    public static void Main(string[] args)
    {
        string prefs = null;
        for (int i = 0; i + 1 < args.Length; i++)
            if (args[i] == "--prefs") prefs = args[i + 1];
        Host.Launch(prefs);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + line);
            Host.Do(line);
        }
    }
}
