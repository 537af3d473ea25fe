// Stand-ins for Unity's Time, Screen, Application, Debug, PlayerPrefs, Resources and
// RenderSettings: plain values, the console, a key=value file and a folder of placeholders.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// Both clocks are scaled by timeScale, so they stop while it is 0, as in Unity.
    /// </summary>
    public static class Time
    {
        internal static double now;
        internal static double sinceLevelLoad;
        public static float timeScale = 1;

        public static float time
        {
            get { return (float) now; }
        }

        public static float timeSinceLevelLoad
        {
            get { return (float) sinceLevelLoad; }
        }
    }

    public static class Screen
    {
        public static int width = 800;
        public static int height = 480;
    }

    public static class Application
    {
        public static int loadedLevel;
        public static string loadedLevelName = "";

        /// <summary>
        /// The load is carried out at the end of the frame; a level not in the build list is
        /// refused with an error.
        /// </summary>
        public static void LoadLevel(int index)
        {
            if (index >= 0 && index < PlayerLoop.levels.Count)
                PlayerLoop.Request(index);
            else
                Console.WriteLine("error: level " + index + " is not in the build list");
        }

        public static void LoadLevel(string name)
        {
            int index = PlayerLoop.levels.FindIndex(level => level.Key == name);
            if (index >= 0)
                PlayerLoop.Request(index);
            else
                Console.WriteLine("error: level '" + name + "' is not in the build list");
        }
    }

    /// <summary>
    /// Writes to standard output, skipping a message equal to the one just written, as the
    /// console's Collapse does.
    /// </summary>
    public static class Debug
    {
        private static string last;

        public static void Log(object message)
        {
            string text = message == null ? "Null" : message.ToString();
            if (text == last) return;
            last = text;
            Console.WriteLine(text);
        }

        public static void Break()
        {
        }
    }

    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        /// <summary>
        /// Writes every value as a key=value line to PlayerPrefs.txt in the working directory.
        /// </summary>
        public static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, int> pair in values) lines.Add(pair.Key + "=" + pair.Value);
            File.WriteAllLines("PlayerPrefs.txt", lines);
        }
    }

    /// <summary>
    /// Finds Resources/name.* beside the assemblies: .png a Texture2D, .wav an AudioClip, .ttf a
    /// Font; anything else, or nothing, gives null.
    /// </summary>
    public static class Resources
    {
        public static Object Load(string path)
        {
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
            Object asset = null;
            if (File.Exists(Path.Combine(folder, path + ".png"))) asset = new Texture2D();
            else if (File.Exists(Path.Combine(folder, path + ".wav"))) asset = new AudioClip();
            else if (File.Exists(Path.Combine(folder, path + ".ttf"))) asset = new Font();
            if (asset != null) asset.name = path;
            return asset;
        }
    }

    public static class RenderSettings
    {
        public static float fogDensity;
    }
}
