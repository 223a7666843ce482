using System;
using UnityEngine;

/// <summary>
/// The start: plays the engine's part, beginning at Splash and running one typed command a line
/// until input ends or the game quits. An action command is followed by one frame.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Start();
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            Command(line);
        }
    }

    public static void Start() => Engine.Start(Scenes.All);

    public static void Command(string line)
    {
        string[] words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        string name = words.Length > 1 ? words[1] : "";
        switch (words.Length > 0 ? words[0] : "")
        {
            case "": return;
            case "wait" when float.TryParse(name, out float seconds): Engine.Run(seconds); return;
            case "look": Engine.Look(); return;
            case "click": Engine.Click(name); break;
            case "press": Engine.Pointer(name, true); break;
            case "release": Engine.Pointer(name, false); break;
            case "key" when Enum.TryParse(name, out KeyCode key): Engine.Key(key); break;
            case "hit": Engine.Collide("Player", name); break;
            default:
                Console.WriteLine("unknown command: " + line + " (wait SECONDS, click, press, release or hit NAME, key Escape, look)");
                return;
        }
        Engine.Frame();
    }
}
