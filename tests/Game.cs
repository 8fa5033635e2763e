using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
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

    /// <summary>What each `show` printed, in order.</summary>
    public List<Show> Shows()
    {
        var shows = new List<Show>();
        foreach (string line in Output.Split('\n').Select(l => l.TrimEnd('\r')))
        {
            if (line.StartsWith("scene: "))
                shows.Add(new Show());
            int at = line.IndexOf(": "), pos = line.IndexOf(" at ");
            if (shows.Count == 0 || line.StartsWith("sound: "))
                continue;
            if (line.StartsWith("active: "))
                shows[^1].Active = line.Substring(8).Split(' ', StringSplitOptions.RemoveEmptyEntries);
            else if (at > 0)
                shows[^1].Values[line.Substring(0, at)] = line.Substring(at + 2);
            else if (pos > 0)
            {
                float[] xy = line.Substring(pos + 4).Split(',').Select(v => float.Parse(v, CultureInfo.InvariantCulture)).ToArray();
                shows[^1].Bodies.Add((line.Substring(0, pos), xy[0], xy[1]));
            }
        }
        return shows;
    }
}

/// <summary>One `show`: its `name: value` lines, its `active:` names and its `name at x,y` bodies.</summary>
public sealed class Show
{
    public readonly Dictionary<string, string> Values = new Dictionary<string, string>();
    public readonly List<(string Name, float X, float Y)> Bodies = new List<(string, float, float)>();
    public string[] Active = new string[0];

    public string this[string key] { get { return Values[key]; } }

    public (float X, float Y) At(string body)
    {
        var found = Bodies.First(b => b.Name == body);
        return (found.X, found.Y);
    }
}
