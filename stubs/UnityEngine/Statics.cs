// Stands in for the Unity engine: randomness, time, the mouse button, saved settings and scene loads.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Random
    {
        private static readonly System.Random generator = new System.Random();

        // The maximum is excluded.
        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }

        public static float Range(float min, float max)
        {
            return min + (float)generator.NextDouble() * (max - min);
        }
    }

    // Every frame lasts the same time.
    public static class Time
    {
        public static float deltaTime => 1f / 60f;
    }

    public static class Input
    {
        internal static bool released;

        // True in the Updates of the frame the button is released.
        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && released;
        }
    }

    // Kept as key=value lines in a file in the working directory, so a later run finds them.
    public static class PlayerPrefs
    {
        private const string file = "PlayerPrefs.txt";
        private static Dictionary<string, string> saved;

        private static Dictionary<string, string> Saved()
        {
            if (saved == null)
            {
                saved = new Dictionary<string, string>();
                if (File.Exists(file))
                {
                    foreach (string line in File.ReadAllLines(file))
                    {
                        int split = line.IndexOf('=');
                        if (split > 0) saved[line.Substring(0, split)] = line.Substring(split + 1);
                    }
                }
            }
            return saved;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return Saved().TryGetValue(key, out string value) ? value : defaultValue;
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return int.TryParse(GetString(key), out int value) ? value : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            if (GetString(key, null) == value) return;
            Saved()[key] = value;
            File.WriteAllLines(file, saved.Select(pair => pair.Key + "=" + pair.Value));
        }

        public static void SetInt(string key, int value)
        {
            SetString(key, value.ToString());
        }

        public static void DeleteAll()
        {
            Saved().Clear();
            File.Delete(file);
        }
    }

    public static class Application
    {
        public static void LoadLevel(string name)
        {
            SceneManager.LoadScene(name);
        }
    }
}
