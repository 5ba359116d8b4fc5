// The host's part that the Unity engine plays on a device: it registers the scenes in build
// order, loads the first one, and turns typed commands into frames, taps, drives and keys.
// Commands are listed in README.md.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Host
{
    public static void Main()
    {
        // Scene 0 is loaded before any command is read; reading stops at the end of input or once
        // Application.Quit has set Engine.Quit.
        Start();
        string line;
        while (!Engine.Quit && (line = Console.ReadLine()) != null) Run(line);
    }

    /// <summary>Registers the four scenes and loads one, build index 0 at start-up.</summary>
    public static void Start(int scene = 0)
    {
        // Clearing lets Start run again without doubling the entries, and the order of the Adds
        // fixes the build indexes: Splash 0, MainMenu 1, scene1 2, Loading 3.
        Engine.BuildList.Clear();
        Engine.BuildList.Add(("Splash", Scenes.Splash));
        Engine.BuildList.Add(("MainMenu", Scenes.MainMenu));
        Engine.BuildList.Add(("scene1", Scenes.Scene1));
        Engine.BuildList.Add(("Loading", Scenes.Loading));
        Engine.Load(scene);
    }

    /// <summary>Runs one command line; a mistake prints an error line.</summary>
    public static void Run(string line)
    {
        line = line.Trim();
        if (line.Length == 0 || line.StartsWith("#")) return;
        // Two parts at most: the command word and the rest of the line as one argument. A one-word
        // line leaves the argument null.
        var words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        string argument = words.Length > 1 ? words[1].Trim() : null;
        try
        {
            switch (words[0])
            {
                case "wait":
                    // Seconds become whole frames of 0.05 s: "wait 1" runs 20 frames, "wait 0.07"
                    // rounds 1.4 to 1, and "wait 0.02" runs none. Frames still run when timeScale
                    // has stopped game time.
                    for (int n = (int)Math.Round(float.Parse(argument, CultureInfo.InvariantCulture) / Engine.FrameTime); n > 0 && !Engine.Quit; n--)
                        Engine.Frame();
                    break;
                case "enter":
                case "exit":
                    Drive(words[0] == "enter", argument);
                    break;
                case "key":
                    // The key lasts one frame: Update sees it through Input.GetKeyDown, and the
                    // end of the frame releases it.
                    Engine.Press(Enum.Parse<KeyCode>(argument));
                    Engine.Frame();
                    break;
                case "look":
                    Look(argument);
                    break;
                default:
                    Member(words[0], argument);
                    break;
            }
        }
        catch (Exception e)
        {
            // Reflection in Member wraps a script's exception, so the inner message is the one
            // printed.
            Engine.Out("error " + (e.InnerException ?? e).Message);
        }
    }

    static void Drive(bool into, string tag)
    {
        var ambulance = Engine.Find(typeof(GamePlay))?.gameObject ?? throw new Exception("no ambulance in scene " + Engine.SceneName);
        // Only an active object with that tag counts, and it must carry a Collider; otherwise the
        // error below is raised.
        var zone = Engine.Objects.FirstOrDefault(g => g.CompareTag(tag) && g.activeInHierarchy)?.GetComponent<Collider>()
            ?? throw new Exception("no active zone tagged " + tag);
        if (into) Engine.Enter(ambulance, zone);
        else Engine.Exit(ambulance, zone);
        // Ends the frame without advancing time, so Destroy calls and scene requests made by the
        // trigger handlers apply now.
        Engine.EndFrame();
    }

    static void Look(string name)
    {
        // Matches inactive objects too, so hidden panels can be inspected.
        var g = Engine.Objects.FirstOrDefault(o => o.name == name) ?? throw new Exception("no object " + name);
        string line = "look " + name + ": " + (g.activeInHierarchy ? "on" : "off") + ", at " + g.transform.position + ", facing " + g.transform.forward;
        // Two decimals at most, so 0.333 prints as 0.33.
        if (g.GetComponent<UnityEngine.UI.Image>() is { } image) line += ", fill " + image.fillAmount.ToString("0.##", CultureInfo.InvariantCulture);
        if (g.GetComponent<UnityEngine.UI.Text>() is { } text) line += ", text " + text.text;
        if (g.GetComponent<AudioSource>()?.clip is { } clip) line += ", clip " + clip.name;
        Engine.Out(line);
    }

    /// <summary>Type.Method [arg] taps a button; Type.field value sets a field, static or of the
    /// scene's component of that type.</summary>
    static void Member(string word, string argument)
    {
        int dot = word.IndexOf('.');
        if (dot < 0) throw new Exception("unknown command " + word);
        var type = typeof(GamePlay).Assembly.GetTypes().FirstOrDefault(t => t.Name == word[..dot] && t.IsSubclassOf(typeof(MonoBehaviour)))
            ?? throw new Exception("no script " + word[..dot]);
        string name = word[(dot + 1)..];
        // When a field and a method share the name, the field wins below.
        var field = type.GetField(name);
        var method = type.GetMethod(name);
        if (field == null && method == null) throw new Exception(type.Name + " has no public " + name);
        if (field == typeof(AdsScript).GetField(nameof(AdsScript.IsAdRemoved))) throw new Exception("Remove Ads is owned only through the store");
        // Instance members act on the scene's first component of that type, even one on an
        // inactive object.
        object target = (field?.IsStatic ?? method.IsStatic) ? null
            : Engine.Find(type) ?? throw new Exception("no " + type.Name + " in scene " + Engine.SceneName);
        if (field != null)
        {
            // The invariant culture is used, so "1.5" sets a float to 1.5 on any locale; text that
            // does not convert prints an error.
            field.SetValue(target, Convert.ChangeType(argument, field.FieldType, CultureInfo.InvariantCulture));
            return;
        }
        var parameters = method.GetParameters();
        // Each parameter gets the same argument, converted to its own type; a method with no
        // parameters ignores the argument.
        method.Invoke(target, parameters.Select(p => Convert.ChangeType(argument, p.ParameterType, CultureInfo.InvariantCulture)).ToArray());
        Engine.EndFrame();
    }
}
