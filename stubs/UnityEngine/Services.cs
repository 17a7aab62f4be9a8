// Stand-in for the Unity engine: time, audio, saved preferences and the application.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale { get; set; } = 1;
    }

    public static class AudioListener
    {
        public static bool pause { get; set; }
    }

    // Kept in a file of the working directory, so that progress outlives a run, as on a phone.
    public static class PlayerPrefs
    {
        private const string FileName = "PlayerPrefs.txt";
        private static readonly Dictionary<string, float> prefs = File.Exists(FileName)
            ? File.ReadAllLines(FileName).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => float.Parse(pair[1], CultureInfo.InvariantCulture))
            : new Dictionary<string, float>();

        public static float GetFloat(string key) => prefs.TryGetValue(key, out float value) ? value : 0;
        public static void SetFloat(string key, float value) { prefs[key] = value; }
        public static bool HasKey(string key) => prefs.ContainsKey(key);
        public static void DeleteAll() { prefs.Clear(); }

        public static void Save()
        {
            File.WriteAllLines(FileName, prefs.Select(pair => pair.Key + "=" + pair.Value.ToString(CultureInfo.InvariantCulture)));
        }
    }

    public static class Application
    {
        // The scene last loaded; the host builds it.
        public static int loadedLevel { get; private set; }
        // There is no browser or app store here: the addresses opened and the wish to quit are kept.
        public static readonly List<string> openedURLs = new List<string>();
        public static bool quitRequested;

        public static void LoadLevel(int index)
        {
            loadedLevel = index;
            PlayerLoop.EndScene();
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
            openedURLs.Add(url);
        }

        public static void Quit()
        {
            Console.WriteLine("Quit");
            quitRequested = true;
        }
    }
}
