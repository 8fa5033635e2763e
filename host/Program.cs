// The console host: plays the Unity player's part. It registers the two scene builders, loads the
// menu, runs the frame loop and turns typed commands into button presses.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scene builders fill Buttons, and Click and Show read it.
/// </summary>
public static class Program
{
    /// <summary>Every button in the scene: its object and the public method its on-click calls.</summary>
    internal static readonly List<(GameObject button, MonoBehaviour target, string method)> Buttons = new List<(GameObject, MonoBehaviour, string)>();

    public static int Main(string[] args)
    {
        // The invariant culture makes the 0.00 positions and the parsed wait times use a dot
        // whatever the machine's locale.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        bool testStore = false;
        for (int i = 0; i < args.Length; i++)
        {
            // --prefs takes the next argument as its path. A --prefs with nothing after it is
            // ignored.
            if (args[i] == "--prefs" && i + 1 < args.Length)
                PlayerPrefs.path = args[++i];
            else if (args[i] == "--test-store")
                testStore = true;
        }
        Engine.scenes["GameMenuScene"] = () => Scenes.Menu(testStore);
        Engine.scenes["GamePlayScene"] = Scenes.Play;
        Engine.LoadScene("GameMenuScene");
        // One frame runs before any input is read, so the first show already sees a running scene.
        Engine.Frame();
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            // The line splits into at most two words, so a name after click may itself contain
            // spaces.
            string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                continue;
            if (words[0] == "quit")
                break;
            else if (words[0] == "show")
                Show();
            else if (words[0] == "click" && words.Length == 2)
                Click(words[1].Trim());
            else if (words[0] == "wait" && words.Length == 2 && double.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double seconds))
                for (int frames = (int)Math.Round(seconds * 60); frames > 0 && !Engine.quit; frames--)
                    Engine.Frame();
            else
                Console.WriteLine("commands: click NAME, wait SECONDS, show, quit");
        }
        return 0;
    }

    static void Click(string method)
    {
        // Only buttons of the live scene that still exist are candidates; one that is merely
        // hidden counts as found but not on screen.
        var found = Buttons.FindAll(b => b.method == method && !b.button.destroyed && b.button.inScene);
        var onScreen = found.Find(b => b.button.activeInHierarchy);
        if (found.Count == 0)
            Console.WriteLine("no button " + method + " in " + Engine.sceneName);
        else if (onScreen.button == null)
            Console.WriteLine("button " + method + " is not on screen");
        else
            onScreen.target.GetType().GetMethod(method).Invoke(onScreen.target, null);
    }

    static void Show()
    {
        Console.WriteLine("scene: " + Engine.sceneName);
        var shown = new List<string>();
        var bodies = new List<string>();
        foreach (GameObject go in Engine.objects)
        {
            // Inactive objects and everything under them are left out.
            if (!go.activeInHierarchy)
                continue;
            if (go.GetComponent<Text>() is Text text)
                Console.WriteLine(go.name + ": " + text.text);
            else if (go.GetComponent<Slider>() is Slider slider)
                Console.WriteLine(go.name + ": " + slider.value);
            else if (go.components.Count == 0 || Buttons.Exists(b => b.button == go))
                shown.Add(go.name);
            if (go.GetComponent<Rigidbody2D>() != null)
                bodies.Add(go.name + " at " + go.transform.position.x.ToString("0.00") + "," + go.transform.position.y.ToString("0.00"));
        }
        Console.WriteLine("active: " + string.Join(" ", shown));
        foreach (string body in bodies)
            Console.WriteLine(body);
    }
}
