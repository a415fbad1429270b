/*
 * Turns standard input into game actions. Main registers the code-built scenes, points PlayerPrefs
 * at a text file and loads level 0, then splits each input line into words for Run. Run maps the
 * first word to an engine action, a reflected method call or a printout. Main catches every
 * exception a command throws and logs it, so one bad line does not end the run. Prefs are saved
 * once, when input ends or the engine sets its quit flag.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part, in place of the engine's player: starts the game at the splash scene, then
/// reads typed commands, one a line, in place of taps (README.md lists them). Everything the game
/// logs goes to standard output.
/// </summary>
static class Program
{
    static void Main()
    {
        // Parsing for wait, tilt and call arguments, and the numbers written to the log, then
        // treat "0.5" the same on every machine.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Scenes.Register();
        Engine.UsePrefs("PlayerPrefs.txt");
        Application.LoadLevel(0);
        Engine.Step();
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            // Everything after '#' is a comment, even inside quotes, so "wait 2 # settle" runs as
            // "wait 2".
            line = line.Split('#')[0].Trim();
            if (line.Length == 0)
                continue;
            Engine.Log("> " + line);
            try
            {
                // A word is either a quoted run or a run of non-spaces, with the quotes dropped.
                // For example, call MainMenu.rewardCoins "two words" gives three words, the last
                // being "two words". A missing word throws IndexOutOfRange, which the catch below
                // logs.
                Run(Regex.Matches(line, "\"[^\"]*\"|\\S+").Select(m => m.Value.Trim('"')).ToArray());
            }
            catch (Exception e)
            {
                Engine.Log("error: " + e.Message);
            }
        }
        PlayerPrefs.Save();
    }

    static void Run(string[] words)
    {
        switch (words[0])
        {
            case "wait":
                Engine.Wait(float.Parse(words[1]));
                break;
            case "call":
                Call(words[1], words.Length > 2 ? words[2] : null);
                break;
            case "key":
                Engine.Press(Enum.Parse<KeyCode>(words[1]));
                break;
            case "tilt":
                Input.acceleration = new Vector3(float.Parse(words[1]), 0, 0);
                break;
            case "touch":
            case "leave":
            case "hit":
                Engine.Contact(words[0], Active(words[1]), Active(words[2]));
                break;
            case "load":
                // A number loads by index and anything else by scene name, so "load 2" and "load
                // scene2" take different paths.
                if (int.TryParse(words[1], out int index))
                    Application.LoadLevel(index);
                else
                    Application.LoadLevel(words[1]);
                Engine.Step();
                break;
            case "show":
                Show(words[1]);
                break;
            case "prefs":
                foreach (string pref in Engine.Prefs())
                    Engine.Log(pref);
                break;
            default:
                Engine.Log("error: unknown command " + words[0]);
                break;
        }
    }

    static GameObject Active(string name) => GameObject.Find(name) ?? throw new ArgumentException("no active object " + name);

    /// <summary>Calls a public method of the active component of a type, as a button would.</summary>
    static void Call(string target, string arg)
    {
        // "MainMenu.rewardCoins" splits into type and method. A target with no dot fails on
        // parts[1], and Main reports that.
        string[] parts = target.Split('.');
        Type type = typeof(MainMenu).Assembly.GetType(parts[0]) ?? throw new ArgumentException("no type " + parts[0]);
        // Only public methods match, by name and by argument count (none or one). When several
        // overloads fit, the first found is taken.
        MethodInfo method = type.GetMethods().FirstOrDefault(m => m.Name == parts[1] && m.GetParameters().Length == (arg == null ? 0 : 1))
            ?? throw new ArgumentException("no method " + target);
        // The ?? operator binds tighter than ?:, so the missing-component error can only come for
        // instance methods.
        object self = method.IsStatic ? null : Engine.FindComponent(type) ?? throw new ArgumentException("no active " + parts[0]);
        // The word is converted to the parameter's type, for example "3" to an int, using the
        // invariant culture set in Main.
        object[] args = arg == null ? null : new[] { Convert.ChangeType(arg, method.GetParameters()[0].ParameterType) };
        try
        {
            method.Invoke(self, args);
        }
        catch (TargetInvocationException e)
        {
            // Invoke wraps whatever the game method throws. The inner exception goes to the
            // engine's exception log, kept apart from the "error:" lines for bad commands.
            Engine.LogException(e.InnerException);
        }
    }

    static void Show(string name)
    {
        GameObject g = Engine.Find(name);
        if (g == null)
        {
            Engine.Log(name + ": no such object");
            return;
        }
        var parts = new List<string> { g.activeSelf ? "active" : "inactive", "position " + g.transform.position };
        if (g.GetComponent<Rigidbody>() is Rigidbody body)
            parts.Add("velocity " + body.velocity + ", spin " + body.angularVelocity);
        if (g.GetComponent<Text>() is Text text)
            parts.Add("text \"" + text.text + "\"");
        if (g.GetComponent<Slider>() is Slider slider)
            parts.Add("value " + slider.value.ToString("F2"));
        if (g.GetComponent<Image>() is Image image && image.sprite != null)
            parts.Add("sprite " + image.sprite);
        if (g.GetComponent<Button>() is Button button)
            parts.Add("interactable " + button.interactable);
        if (g.GetComponent<Renderer>() is Renderer renderer)
            parts.Add("material " + renderer.material);
        // For example, "children Star1, Star2 (inactive)".
        if (g.transform.childCount > 0)
            parts.Add("children " + string.Join(", ", g.transform.Cast<Transform>().Select(t => t.name + (t.gameObject.activeSelf ? "" : " (inactive)"))));
        Engine.Log(name + ": " + string.Join(", ", parts));
    }
}
