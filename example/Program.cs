// Does the engine's part for the scripts: builds each scene from them, runs the frames and takes a
// player's input as typed commands, one a line, printing a status line after each.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using static System.FormattableString;

public static class Program
{
    public static void Main()
    {
        var host = new Host();
        Console.WriteLine(host.Status());
        string line;
        // The loop checks Application.quit before it reads the next line. A command that makes a
        // script call Application.Quit therefore ends the run, and any line after it is never
        // read. ExitQuitsAndNoFurtherCommandRuns relies on this.
        while (!Application.quit && (line = Console.ReadLine()) != null)
            Console.WriteLine(host.Do(line));
        Console.WriteLine("quit");
    }
}

/// <summary>A fresh run of the game: the engine's statics as a new process has them, in scene 0.</summary>
public class Host
{
    public Host()
    {
        // These engine statics and the scripts' static flags outlive any one Host in the process
        // (each test makes a new one). Each is set back to the value a fresh run has before scene
        // 0 is built.
        Time.timeScale = 1f;
        Cursor.visible = true;
        AudioListener.volume = 1f;
        Application.quit = false;
        StartGame.Restarted = false;
        Death.PlayerChoose = false;
        // Objects left from an earlier Host would otherwise stay in the scene list until the first
        // load clears it.
        SceneManager.objects.Clear();
        Scenes.Register();
        // LoadScene only records the index. The Step that follows builds scene 0 and runs its
        // first frame, so the first Status already lists the menu's objects.
        SceneManager.LoadScene(0);
        SceneManager.Step();
    }

    public string Do(string line)
    {
        // The line splits into at most two parts, so a label with spaces such as "gui В меню"
        // stays whole. For example, "move 1 10" gives words ["move", "1 10"] and numbers ["1",
        // "10"].
        var words = line.Trim().Split(' ', 2);
        var rest = words.Length > 1 ? words[1] : "";
        var numbers = rest.Split(' ');
        switch (words[0])
        {
            case "click":
                // Only active objects are searched. A hidden button is reported as missing and no
                // frame runs.
                var button = Shown<UnityEngine.UI.Button>(rest);
                if (button == null) return "no button shown named " + rest;
                button.onClick();
                Frames(1);
                break;
            case "key":
                // The press and the release go into separate frames because Step clears both sets
                // at the end of each frame. GetKeyDown sees the key in the first frame and
                // GetKeyUp in the second.
                if (!Enum.TryParse(rest, out KeyCode key)) return "no key named " + rest;
                Input.pressed.Add(key);
                SceneManager.Step();
                Input.released.Add(key);
                SceneManager.Step();
                break;
            case "move":
                // The value is parsed with the invariant culture, so "0.5" reads the same on any
                // machine. Anything but exactly two numbers is rejected before a frame runs.
                if (numbers.Length != 2 || !float.TryParse(numbers[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var value)
                    || !int.TryParse(numbers[1], out var count)) return "move takes a value and a number of frames";
                Frames(count, value);
                break;
            case "wait":
                if (!int.TryParse(rest, out var frames)) return "wait takes a number of frames";
                Frames(frames);
                break;
            case "gui":
                // GUI.drawn holds only the labels drawn by the last frame's OnGUI, so a menu
                // button can be clicked only while it is on screen. Step clears GUI.clicked after
                // the next frame.
                if (!GUI.drawn.Contains(rest)) return "no menu button shown named " + rest;
                GUI.clicked = rest;
                Frames(1);
                break;
            case "slide":
                // A null name picks the first shown slider, whatever its name.
                var slider = Shown<UnityEngine.UI.Slider>(null);
                if (slider == null || !float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out var position))
                    return "slide takes a value, with a slider shown";
                slider.value = position;
                Frames(1);
                break;
            default:
                return "unknown command: " + line + " (click, key, move, wait, gui, slide)";
        }
        return Status();
    }

    static void Frames(int count, float horizontal = 0f)
    {
        // Step resets Input.horizontal to 0 after each frame, so the axis is set again before
        // every frame. A count of zero or less runs no frame.
        for (var i = 0; i < count; i++)
        {
            Input.horizontal = horizontal;
            SceneManager.Step();
        }
    }

    /// <summary>The first active object with that name, or of any name when null, that has the component.</summary>
    public static T Shown<T>(string name) => SceneManager.objects
        .Where(o => o.activeSelf && (name == null || o.name == name)).Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);

    /// <summary>
    /// Objects with any UI component are listed by name only. Every other object also gets its x
    /// and y to one decimal, written invariantly, e.g. "Player 2.0,0.0".
    /// </summary>
    public string Status() => Invariant($"scene {SceneManager.GetActiveScene().buildIndex} time {Time.timeScale} cursor {(Cursor.visible ? "shown" : "hidden")} volume {AudioListener.volume}: ")
        + string.Join("; ", SceneManager.objects.Where(o => o.activeSelf).Select(o =>
            o.GetComponents<Component>().Any(c => c.GetType().Namespace == "UnityEngine.UI") ? o.name : Invariant($"{o.name} {o.transform.position.x:0.0},{o.transform.position.y:0.0}")));
}
