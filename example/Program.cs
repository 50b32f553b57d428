// The start: plays the engine's part. It loads the menu, then reads a user's input from standard
// input, one command a line, until the input ends.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

public static class Program
{
    /// <summary>
    /// Registers the scenes, queues the menu and runs round(0.1 / 0.05) = 2 frames before any
    /// command is read, so the queued load has built the menu and its scripts have had Start and
    /// Update.
    /// </summary>
    public static void Main()
    {
        Scenes.Register();
        Engine.LoadScene("MainMenu");
        Engine.Run(0.1f);
        Console.WriteLine("Commands: click, slide, animend, shoot <name>; wait <seconds>; load <scene>; show.");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Echoes each command when input comes from a file or pipe, so the output reads as a
            // transcript with each command above its result.
            if (Console.IsInputRedirected)
                Console.WriteLine("> " + line);
            Execute(line.Trim());
        }
    }

    public static void Execute(string line)
    {
        // Splits off only the first word and keeps the rest whole as the argument: "slide
        // ZoomScrollbar 0.5" gives "slide" and "ZoomScrollbar 0.5". Extra spaces between the two
        // can stay at the front of the rest, hence the Trim below.
        string[] words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return;
        string name = words.Length > 1 ? words[1].Trim() : "";
        // Looked up for every command, even wait and load, whose argument is not an object name; a
        // miss gives null, which each command that needs an object checks.
        GameObject target = GameObject.Find(name);
        switch (words[0])
        {
            case "click":
                // interactable is tested here only to print "is locked"; Button.Click checks it
                // again, together with the object being active in the hierarchy and the button
                // enabled.
                Button button = target == null ? null : target.GetComponent<Button>();
                if (button == null)
                    Console.WriteLine("No active button " + name);
                else if (!button.interactable)
                    Console.WriteLine(name + " is locked");
                else
                    button.Click();
                break;
            case "slide":
                // The last space splits the argument into object name and value: in "ZoomScrollbar
                // 0.5" it sits at index 13, giving "ZoomScrollbar" and "0.5". With no space,
                // target becomes null and the || stops before the Substring call.
                int space = name.LastIndexOf(' ');
                target = space < 0 ? null : GameObject.Find(name.Substring(0, space));
                InputAxisScrollbar scrollbar = target == null ? null : target.GetComponent<InputAxisScrollbar>();
                if (scrollbar == null || !float.TryParse(name.Substring(space + 1), NumberStyles.Float, CultureInfo.InvariantCulture, out float value))
                {
                    Console.WriteLine("No active scrollbar and value in '" + name + "'");
                    break;
                }
                scrollbar.HandleInput(value);
                // Prints what the input manager now holds for the scrollbar's axis, read back
                // after HandleInput.
                Console.WriteLine("Axis " + scrollbar.axis + ": " + CrossPlatformInputManager.GetAxis(scrollbar.axis).ToString(CultureInfo.InvariantCulture));
                break;
            case "animend":
                animResponserScriptPlayer animated = target == null ? null : target.GetComponent<animResponserScriptPlayer>();
                if (animated == null)
                    Console.WriteLine("No active animation on " + name);
                else
                    animated.SceneFinish();
                break;
            case "shoot":
                // Assault enemies are matched too, as EnemyAiAssaultScript derives from
                // EnemyAIScript; shooting one twice does nothing the second time.
                EnemyAIScript enemy = target == null ? null : target.GetComponent<EnemyAIScript>();
                if (enemy == null)
                    Console.WriteLine("No active enemy " + name);
                else
                    enemy.Die();
                break;
            case "wait":
                // "wait 2" runs round(2 / 0.05) = 40 frames; a value under half a frame, such as
                // 0.02, rounds to 0 and runs none.
                if (float.TryParse(name, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
                    Engine.Run(seconds);
                else
                    Console.WriteLine("wait takes seconds, not '" + name + "'");
                break;
            case "load":
                // LoadScene only queues the scene, so one frame is run to build and start it. For
                // an unknown name it has already printed an error and returns false.
                if (Engine.LoadScene(name))
                    Engine.Run(Engine.FrameLength);
                break;
            case "show":
                foreach (GameObject root in Engine.Roots)
                    Show(root, "");
                break;
            default:
                Console.WriteLine("No command " + words[0]);
                break;
        }
    }

    /// <summary>
    /// Prints an active object, then its children indented two more spaces each level. An inactive
    /// object returns before its children, so its whole subtree is left out.
    /// </summary>
    static void Show(GameObject shown, string indent)
    {
        if (!shown.activeSelf)
            return;
        string line = indent + shown.name;
        Text text = shown.GetComponent<Text>();
        if (text != null)
            line += " \"" + text.text + "\"";
        Button button = shown.GetComponent<Button>();
        if (button != null)
            line += button.interactable ? " [button]" : " [button, locked]";
        AudioSource source = shown.GetComponent<AudioSource>();
        if (source != null)
            line += " volume " + source.volume.ToString(CultureInfo.InvariantCulture);
        Vector3 at = shown.transform.position;
        // An object at the origin prints no position.
        if (at.x != 0f || at.y != 0f || at.z != 0f)
            line += " at " + at;
        Console.WriteLine(line);
        foreach (Transform child in shown.transform)
            Show(child.gameObject, indent + "  ");
    }
}
