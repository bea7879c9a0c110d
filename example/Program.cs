/*
 * Drives the game from standard input. Start loads "Health" and runs frames until that scene has
 * handed over to another. Run then reads each line, sends it to one of the command handlers and
 * prints any refusal they return. A handler returns null on success and a message otherwise. Only
 * a successful click, touch or key command then runs a single frame, while wait runs as many
 * frames as its time needs.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part: loads "Health", runs frames, then takes typed clicks, touches, keys and
/// waits from standard input, one a line, running a frame after each.
/// </summary>
public static class Program
{
    public const float FrameSeconds = 0.05f;

    public static void Main()
    {
        Start();
        string line;
        while ((line = Console.ReadLine()) != null) Run(line);
    }

    /// <summary>Loads "Health" and runs frames until the scene it forwards to has started.</summary>
    public static void Start()
    {
        Scenes.Register();
        SceneManager.LoadScene("Health");
        // LoadScene only queues the load, which the engine applies at the end of a frame. On a
        // fresh run, without this frame the scene would not yet be "Health" and the loop below
        // would not run.
        Engine.Frame(FrameSeconds);
        while (Engine.Scene == "Health") Engine.Frame(FrameSeconds);
        // The scene that replaced Health was built at the end of the last frame, so its scripts
        // get Start and a first Update only in this one.
        Engine.Frame(FrameSeconds);
    }

    public static void Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        string refusal = words[0] switch
        {
            "click" when words.Length is 3 or 4 => Click(words[1], words[2], words.Skip(3).ToArray()),
            "touch" when words.Length == 3 => Touch(words[1], words[2]),
            "key" when words.Length == 2 => Key(words[1]),
            "wait" when words.Length == 2 => Wait(words[1]),
            "show" when words.Length == 1 => Show(),
            _ => "commands: click OBJECT METHOD [NUMBER], touch OBJECT OTHER, key KEYCODE, wait SECONDS, show",
        };
        if (refusal != null) Console.WriteLine(refusal);
        else if (words[0] is "click" or "touch" or "key") Engine.Frame(FrameSeconds);
    }

    static string Click(string name, string method, string[] number)
    {
        var target = GameObject.Find(name);
        if (target == null) return "no active object " + name;
        // number holds at most one word here, and checking it first keeps int.Parse below from
        // throwing.
        if (number.Length == 1 && !int.TryParse(number[0], out _)) return "not a number: " + number[0];
        object[] args = number.Select(n => (object)int.Parse(n)).ToArray();
        return UnityEngine.EventSystems.Click.Send(target, method, args) ? null
            : name + " has no public method " + method + " taking " + args.Length + " number(s)";
    }

    static string Touch(string name, string otherName)
    {
        var obj = GameObject.Find(name);
        var other = GameObject.Find(otherName);
        if (obj == null || other == null) return "no active object " + (obj == null ? name : otherName);
        return Engine.Touch(obj, other) ? null : otherName + " has no collider";
    }

    static string Key(string keyName)
    {
        // Enum.TryParse is case-sensitive and also accepts digits, so "key 127" presses Delete.
        if (!Enum.TryParse(keyName, out KeyCode key)) return "no key " + keyName;
        Engine.PressKey(key);
        return null;
    }

    static string Wait(string seconds)
    {
        if (!double.TryParse(seconds, NumberStyles.Float, CultureInfo.InvariantCulture, out double wait)) return "not a number: " + seconds;
        double end = Engine.GameTime + wait;
        while (Engine.GameTime < end - 1e-4 && Time.timeScale > 0) Engine.Frame(FrameSeconds);
        return null;
    }

    static string Show()
    {
        Console.WriteLine("scene " + Engine.Scene);
        foreach (var gameObject in Engine.Objects.Where(o => o.activeSelf))
        {
            var text = gameObject.GetComponent<Text>();
            Console.WriteLine("  " + gameObject.name + (text == null ? "" : ": " + text.text));
        }
        Console.WriteLine("prefs " + string.Join(", ", Engine.Prefs.Select(p => p.Key + "=" + p.Value)));
        return null;
    }
}
