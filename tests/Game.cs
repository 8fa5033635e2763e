using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

/// <summary>
/// Starts the built host as a player does, with a save file of its own, types the commands and
/// reads back what it printed and what it saved.
/// </summary>
public sealed class Game
{
    public readonly string Prefs = Path.GetTempFileName();
    public string Output = "", Log = "";

    public Game(params string[] save)
    {
        File.WriteAllLines(Prefs, save);
    }

    public Game Run(string commands, string options = "")
    {
        var start = new ProcessStartInfo("dotnet", "\"" + typeof(Program).Assembly.Location + "\" --prefs \"" + Prefs + "\" " + options)
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        };
        using var process = Process.Start(start);
        var error = process.StandardError.ReadToEndAsync();
        process.StandardInput.Write(commands.Replace("; ", "\n") + "\n");
        process.StandardInput.Close();
        Output = process.StandardOutput.ReadToEnd();
        Log = error.Result;
        process.WaitForExit();
        return this;
    }

    /// <summary>The value of each key=value line of the save file.</summary>
    public Dictionary<string, int> Save()
    {
        return File.ReadAllLines(Prefs).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]));
    }

    /// <summary>What each `show` printed, in order: its `name: value` lines and `name at x,y` bodies.</summary>
    public List<Dictionary<string, string>> Shows()
    {
        var shows = new List<Dictionary<string, string>>();
        foreach (string line in Output.Split('\n').Select(l => l.TrimEnd('\r')))
        {
            if (line.StartsWith("scene: "))
                shows.Add(new Dictionary<string, string>());
            int at = line.IndexOf(": "), pos = line.IndexOf(" at ");
            if (shows.Count == 0 || line.StartsWith("sound: "))
                continue;
            if (at > 0)
                shows[^1][line.Substring(0, at)] = line.Substring(at + 2);
            else if (pos > 0)
                shows[^1].TryAdd(line.Substring(0, pos), line.Substring(pos + 4));
        }
        return shows;
    }

    /// <summary>The names on the `active:` line of a show.</summary>
    public static string[] Active(Dictionary<string, string> show)
    {
        return show["active"].Split(' ', StringSplitOptions.RemoveEmptyEntries);
    }

    /// <summary>The x and y of a body in a show.</summary>
    public static (float x, float y) At(Dictionary<string, string> show, string body)
    {
        string[] xy = show[body].Split(',');
        return (float.Parse(xy[0], System.Globalization.CultureInfo.InvariantCulture), float.Parse(xy[1], System.Globalization.CultureInfo.InvariantCulture));
    }
}
