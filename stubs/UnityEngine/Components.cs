// Stand-in for the Unity engine's camera, sprite, animator, audio, application, scene and save
// (PlayerPrefs) classes: only the members the game's scripts call, doing that work plainly.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f, aspect = 16f / 9f;

        public static Camera main
        {
            get
            {
                foreach (Component c in Engine.components)
                    if (c is Camera cam && !cam.destroyed && cam.gameObject.activeInHierarchy)
                        return cam;
                return null;
            }
        }
    }

    public class SpriteRenderer : Component
    {
        public bool flipX;
        internal Vector2 size = new Vector2(1f, 1f);

        /// <summary>Centred on the object; its size is set by the host, as the sprite's art would.</summary>
        public Bounds bounds { get { return new Bounds(transform.position, size); } }
    }

    public class Animator : Behaviour
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) { bools[name] = value; }

        public bool GetBool(string name) { return bools.TryGetValue(name, out bool value) && value; }

        internal override Component Copy()
        {
            var copy = (Animator)base.Copy();
            copy.bools = new Dictionary<string, bool>(bools);
            return copy;
        }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        /// <summary>The loudspeaker's stand-in: says which clip plays.</summary>
        public void PlayOneShot(AudioClip clip) { System.Console.WriteLine("sound: " + clip.name); }
    }

    public static class Application
    {
        public static void LoadLevel(string name) { SceneManagement.SceneManager.LoadScene(name); }

        public static void Quit() { Engine.quit = true; }
    }

    /// <summary>Save data in a plain text file, one key=value a line, written on each change.</summary>
    public static class PlayerPrefs
    {
        internal static string path = "PlayerPrefs.txt";
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values()
        {
            if (values == null)
            {
                values = new Dictionary<string, int>();
                if (File.Exists(path))
                    foreach (string line in File.ReadAllLines(path))
                    {
                        int at = line.LastIndexOf('=');
                        if (at > 0 && int.TryParse(line.Substring(at + 1), out int value))
                            values[line.Substring(0, at)] = value;
                    }
            }
            return values;
        }

        public static bool HasKey(string key) { return Values().ContainsKey(key); }

        public static int GetInt(string key) { return Values().TryGetValue(key, out int value) ? value : 0; }

        public static void SetInt(string key, int value)
        {
            if (Values().TryGetValue(key, out int old) && old == value)
                return;
            values[key] = value;
            var lines = new List<string>();
            foreach (var pair in values)
                lines.Add(pair.Key + "=" + pair.Value);
            File.WriteAllLines(path, lines);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The scene is swapped at the end of the frame.</summary>
        public static void LoadScene(string sceneName) { Engine.pendingScene = sceneName; }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public Color color = new Color(0f, 0f, 0f, 1f);
    }

    public class Slider : Behaviour
    {
        float min, max = 1f, current;

        public float minValue { get { return min; } set { min = value; this.value = current; } }
        public float maxValue { get { return max; } set { max = value; this.value = current; } }

        /// <summary>Kept inside the range.</summary>
        public float value { get { return current; } set { current = value < min ? min : value > max ? max : value; } }
    }
}
