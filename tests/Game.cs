/*
 * Starts the compiled example program with dotnet in a fresh temporary folder holding a given or
 * empty PlayerPrefs.txt. It writes the whole command script to the program's input, returns
 * everything the program printed, and fails the test on any Exception or error: text. The string
 * helpers cut that output at each prompt so that a test can read one command's reply. Tests across
 * the assembly run one at a time.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the example program on typed commands, in a folder of its own, and reads what it
/// printed.</summary>
public static class Game
{
    /// <summary>
    /// Each script extends the previous one: ToMenu waits past the splash, ToLevel1 then picks
    /// level 1, and Started waits 3.5 s more.
    /// </summary>
    public const string ToMenu = "wait 6\n";
    public const string ToLevel1 = ToMenu + "call MainMenu.LevelSelection 1\nwait 0.5\n";
    public const string Started = ToLevel1 + "wait 3.5\n";

    public static string NewFolder(string prefs = "")
    {
        string dir = Directory.CreateTempSubdirectory("game").FullName;
        File.WriteAllText(Path.Combine(dir, "PlayerPrefs.txt"), prefs);
        return dir;
    }

    public static string Run(string commands, string dir = null)
    {
        var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "example.dll"))
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            WorkingDirectory = dir ?? NewFolder(),
        };
        using var process = Process.Start(start);
        process.StandardInput.Write(commands);
        process.StandardInput.Close();
        string output = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        Assert.DoesNotContain("Exception", output);
        Assert.DoesNotContain("error:", output);
        return output;
    }

    /// <summary>What each run of a command printed, in order.</summary>
    public static string[] All(this string output, string command) =>
        output.Split("\n> ").Select(b => b + "\n").Where(b => b.StartsWith(command + "\n")).Select(b => b.Substring(command.Length + 1)).ToArray();

    /// <summary>
    /// For output "...\n&gt; show Coins\ntext \"100\"\n&gt; wait 1\n" this gives "text \"100\"\n".
    /// A block counts only when its first line equals the command, so "wait 1" never matches "wait
    /// 1.1". If the command never ran, Last throws InvalidOperationException.
    /// </summary>
    public static string After(this string output, string command) => output.All(command).Last();

    /// <summary>
    /// Escaping makes dots and brackets literal, and the matches never overlap.
    /// </summary>
    public static int Count(this string output, string text) => Regex.Matches(output, Regex.Escape(text)).Count;

    /// <summary>A vector that `show` printed after the label.</summary>
    public static float[] Vector(this string shown, string label) =>
        Regex.Match(shown, label + @" \(([-\d.]+), ([-\d.]+), ([-\d.]+)\)").Groups.Values.Skip(1)
            .Select(g => float.Parse(g.Value, CultureInfo.InvariantCulture)).ToArray();
}
