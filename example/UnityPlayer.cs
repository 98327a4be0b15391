// The host's part of the Unity player for the console: it loads scene 0, then takes one command a
// line from standard input, each followed by frames at 60 a second.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs the game from console commands. Start installs Scenes as Host's scene builder, loads scene
/// 0 and lets a few frames run. Run then turns each line into clicks, held keys, touches, waits, a
/// reported hole hit or a printout of the scene. Every command that acts is followed by whole
/// frames of 1/60 s each, and any exception it throws is printed instead of ending the loop.
/// </summary>
public static class UnityPlayer
{
    public static void Main()
    {
        Start();
        // The loop ends only when standard input closes and ReadLine returns null.
        for (string line; (line = Console.ReadLine()) != null;)
            Run(line);
    }

    public static void Start()
    {
        // With the invariant culture, float.Parse reads "0.5" and vectors print with a dot on any
        // machine.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // Both must be set before LoadScene, which calls BuildScene and indexes Scenes.
        Host.BuildScene = Scenes.Build;
        Host.Scenes = Scenes.Names;
        Host.LoadScene(Host.Scenes[0]);
        // 0.05 s rounds to 3 frames, which gives every script its Start and first Update.
        Frames(0.05f);
    }

    public static void Run(string line)
    {
        // A blank or all-space line splits to an empty array, so FirstOrDefault is null and the
        // line is ignored.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            switch (words.FirstOrDefault())
            {
                case null:
                    return;
                case "click":
                    // A method named by words[2] is called with no argument on each script of the
                    // object; the tests use this for button handlers.
                    Find(words[1]).SendMessage(words[2]);
                    Frames(0.05f);
                    break;
                case "key":
                    // The key counts as held for every frame of the wait and is released
                    // afterwards; "key LeftArrow 1" holds it for 60 frames.
                    Input.keys.Add(Enum.Parse<KeyCode>(words[1]));
                    Frames(float.Parse(words[2]));
                    Input.keys.Clear();
                    break;
                case "touch":
                    // The touch is taken as "touch x y seconds", and the point lasts for the whole
                    // wait.
                    Input.touches.Add(new Touch { position = new Vector2(float.Parse(words[1]), float.Parse(words[2])) });
                    Frames(float.Parse(words[3]));
                    Input.touches.Clear();
                    break;
                case "wait":
                    Frames(float.Parse(words[1]));
                    break;
                case "hole":
                    // No physics here: the host reports the ball reaching the hole's trigger.
                    Find("hole").SendMessage("OnTriggerEnter2D", Find("player").GetComponent<Collider2D>());
                    Frames(0.05f);
                    break;
                case "show":
                    Show();
                    break;
                default:
                    Console.WriteLine($"unknown command: {words[0]}");
                    break;
            }
        }
        catch (Exception e)
        {
            // Missing words, numbers that do not parse, unknown key names and missing objects or
            // methods all end up here as one printed line.
            Console.WriteLine($"cannot {line}: {e.Message}");
        }
    }

    /// <summary>
    /// Throwing here, unlike returning null, makes a misnamed object reach the catch in Run with
    /// its name in the message.
    /// </summary>
    static GameObject Find(string name) => GameObject.Find(name) ?? throw new ArgumentException($"no active object {name}");

    static void Frames(float seconds)
    {
        // 0.05 s gives 3 frames and 1 s gives 60; a time that rounds to 0 still runs 1 frame.
        for (int i = Math.Max(1, (int)Math.Round(seconds * 60)); i > 0; i--)
            Host.Frame(1 / 60f);
    }

    static void Show()
    {
        Console.WriteLine($"scene {Host.scene}, timeScale {Time.timeScale}, gravity {Physics2D.gravity}");
        foreach (var o in Host.objects.Where(o => o.activeInHierarchy))
        {
            var parts = new List<string>();
            var at = o.transform.position;
            // An object at the origin prints no position.
            if (at.x != 0 || at.y != 0 || at.z != 0) parts.Add($"at {at}");
            if (o.transform.eulerAngles.z != 0) parts.Add($"angle {o.transform.eulerAngles.z:0.##}");
            if (o.GetComponent<Text>() is Text text) parts.Add($"\"{text.text}\"");
            if (o.GetComponent<Toggle>() is Toggle toggle) parts.Add(toggle.interactable ? "interactable" : "not interactable");
            if (o.GetComponent<Image>() is Image image) parts.Add($"alpha {image.color.a} {image.sprite?.name}".TrimEnd());
            if (o.GetComponent<Animator>() is Animator animator) parts.Add($"triggers [{string.Join(" ", animator.triggers)}]");
            if (o.GetComponent<AudioSource>() is AudioSource music) parts.Add($"{(music.isPlaying ? "playing" : "stopped")} volume {music.volume}");
            if (o.GetComponent<ParticleSystem>() is ParticleSystem particles) parts.Add($"simulated {particles.time:0.##} s");
            Console.WriteLine($"  {o.name} {string.Join(", ", parts)}".TrimEnd());
        }
        // Int arrays print the indexes of their nonzero entries, so {1, 0, 1} shows as [0 2].
        Console.WriteLine("configGame: " + string.Join(", ", typeof(configGame).GetFields().Where(f => f.IsStatic).Select(f =>
            f.GetValue(null) is int[] flags ? $"{f.Name} [{string.Join(" ", Enumerable.Range(0, flags.Length).Where(i => flags[i] != 0))}]" : $"{f.Name} {f.GetValue(null)}")));
    }
}
