using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unity's part: boots the game, steps frames and delivers the input of one command line at a
/// time. The game keeps static state for the life of the process, so it boots once.
/// </summary>
public static class Host
{
    /// <summary>Where the screen and the host's notes go.</summary>
    public static TextWriter Out = Console.Out;

    /// <summary>Game time stepped at boot: DataLoad, then the town.</summary>
    public static float BootSeconds = 0.1f;

    public static bool Started { get; private set; }

    /// <summary>
    /// Saves under saveFolder, composes the scenes as they load, runs Scene_Initiate (which loads
    /// DataLoad) and steps frames until the town is up. Later calls do nothing.
    /// </summary>
    public static void Start(string saveFolder)
    {
        if (Started) return;
        Started = true;
        Directory.CreateDirectory(saveFolder);
        Application.persistentDataPath = Path.GetFullPath(saveFolder);
        Scenes.Register();
        // PlayerLoop.Boot looks only in loaded assemblies.
        typeof(Scene_Initiate).Assembly.GetTypes();
        PlayerLoop.Boot();
        PlayerLoop.Run(BootSeconds);
    }

    /// <summary>Runs each line, until the input ends or the game quits.</summary>
    public static void Run(TextReader input)
    {
        string line;
        while (!PlayerLoop.quitRequested && (line = input.ReadLine()) != null)
            Execute(line);
    }

    /// <summary>Runs one command within a frame: after its Start phase, as Unity handles input.</summary>
    public static void Execute(string line)
    {
        string[] words = line.Trim().Split((char[])null, 3, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        string arg = words.Length > 1 ? words[1] : null;
        PlayerLoop.BeginFrame();
        try
        {
            switch (words[0])
            {
                case "click": Click(arg); break;
                case "goto": Goto(arg); break;
                case "key": Key(arg); break;
                case "send": Send(arg, words.Length > 2 ? words[2] : null); break;
                case "slide": Slide(arg, words.Length > 2 ? words[2] : null); break;
                case "wait": Wait(arg); break;
                case "screen": Out.Write(Screen()); break;
                default: Note("unknown command: " + words[0]); break;
            }
        }
        catch (Exception e)
        {
            // As Unity does with an exception in an input handler: logged, the game goes on.
            Console.Error.WriteLine(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
        }
        PlayerLoop.Step();
    }

    /// <summary>Each active Text as "name: text", one a line, in hierarchy order.</summary>
    public static string Screen()
    {
        var lines = new System.Text.StringBuilder();
        foreach (var t in UnityEngine.Object.FindObjectsOfType<Transform>())
            if (t.parent == null) ScreenOf(t, lines);
        return lines.ToString();
    }

    static void ScreenOf(Transform t, System.Text.StringBuilder lines)
    {
        if (!t.gameObject.activeSelf) return;
        var text = t.GetComponent<Text>();
        if (text != null && text.enabled)
            lines.Append(t.name).Append(": ").Append(text.text.Replace("\n", " ")).Append('\n');
        foreach (Transform child in t) ScreenOf(child, lines);
    }

    static void Click(string name)
    {
        var go = Find(name);
        if (go == null) return;
        var button = go.GetComponent<Button>();
        if (button == null) Note(name + " is not a button");
        else if (!button.interactable) Note(name + " is not interactable");
        else button.onClick.Invoke();
    }

    /// <summary>
    /// The joystick's part: the player goes onto the object, facing the way it moved; the
    /// physics delivers the contacts on the next frames.
    /// </summary>
    static void Goto(string name)
    {
        var go = Find(name);
        if (go == null) return;
        var player = Player_Manager.instance;
        Vector3 move = go.transform.position - player.transform.position;
        move.y = 0;
        if (move.sqrMagnitude > 0) player.moveVector = move.normalized;
        player.transform.position = go.transform.position;
        // The joystick drives the player's motion: it arrives at rest, whatever pushed it before.
        player.GetComponent<Rigidbody>().velocity = Vector3.zero;
    }

    static void Key(string name)
    {
        if (name != null && Enum.TryParse(name, out KeyCode key)) PlayerLoop.PressKey(key);
        else Note("no key " + name);
    }

    static void Send(string name, string message)
    {
        var go = Find(name);
        if (go == null) return;
        if (message == null) Note("send " + name + ": no message");
        else go.SendMessage(message);
    }

    /// <summary>The finger's part on a slider: sets its value.</summary>
    static void Slide(string name, string value)
    {
        var go = Find(name);
        if (go == null) return;
        var slider = go.GetComponent<Slider>();
        if (slider == null) Note(name + " is not a slider");
        else if (float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out float v)) slider.value = v;
        else Note("slide: not a number: " + value);
    }

    static void Wait(string seconds)
    {
        if (float.TryParse(seconds, NumberStyles.Float, CultureInfo.InvariantCulture, out float s)) PlayerLoop.Run(s);
        else Note("wait: not a number of seconds: " + seconds);
    }

    static GameObject Find(string name)
    {
        var go = name == null ? null : GameObject.Find(name);
        // NAME#N: the N-th active object of that name, for the rows copied from one template.
        int hash = go != null || name == null ? -1 : name.LastIndexOf('#');
        if (hash > 0 && int.TryParse(name.Substring(hash + 1), out int n))
        {
            var all = Array.FindAll(UnityEngine.Object.FindObjectsOfType<Transform>(), t => t.name == name.Substring(0, hash));
            if (n >= 1 && n <= all.Length) go = all[n - 1].gameObject;
        }
        if (go == null) Note("no active object " + name);
        return go;
    }

    static void Note(string note)
    {
        Out.WriteLine("(" + note + ")");
    }
}
