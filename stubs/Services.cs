// Stand-in for the Unity engine (not Unity itself; see README.md): time, screen, input, log,
// saved preferences, scene loading, quitting and displays. Input is set by whoever plays the
// engine's part; the "Down" states, and a touch's Began, Moved and Ended phases, last one frame.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    public static class Screen
    {
        public static int width = 1000;
    }

    public enum KeyCode { None = 0, Escape = 27 }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        public static float horizontal;
        public static bool mouseButtonDown;
        public static KeyCode keyDown;
        public static Touch? touch;

        public static float GetAxis(string axisName) => axisName == "Horizontal" ? horizontal : 0f;
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseButtonDown;
        public static bool GetKeyDown(KeyCode key) => key != KeyCode.None && key == keyDown;
        public static int touchCount => touch.HasValue ? 1 : 0;
        public static Touch GetTouch(int index) => touch.Value;

        internal static void EndFrame()
        {
            mouseButtonDown = false;
            keyDown = KeyCode.None;
            if (touch is Touch t)
                touch = t.phase == TouchPhase.Ended ? (Touch?)null : new Touch { position = t.position, phase = TouchPhase.Stationary };
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }

    /// <summary>Kept in the file that PLAYERPREFS_FILE names, else ~/.playerprefs: Save writes it, the first read loads it.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;

        static string FilePath => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") is string path && path != ""
            ? path : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".playerprefs");

        static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                    values = File.Exists(FilePath)
                        ? File.ReadAllLines(FilePath).Where(l => l.Contains('=')).ToDictionary(l => l.Split('=')[0], l => l.Split('=')[1])
                        : new Dictionary<string, string>();
                return values;
            }
        }

        public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out string v) ? int.Parse(v, CultureInfo.InvariantCulture) : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0f) => Values.TryGetValue(key, out string v) ? float.Parse(v, CultureInfo.InvariantCulture) : defaultValue;
        public static void SetInt(string key, int value) => Values[key] = value.ToString(CultureInfo.InvariantCulture);
        public static void SetFloat(string key, float value) => Values[key] = value.ToString(CultureInfo.InvariantCulture);
        public static void Save() => File.WriteAllLines(FilePath, Values.Select(p => p.Key + "=" + p.Value));

        internal static void Forget() => values = null;
    }

    public static class Application
    {
        /// <summary>At the end of the frame OnApplicationQuit reaches every behaviour, then the player stops.</summary>
        public static void Quit() => Engine.Quit();
    }

    public class Display
    {
        public static Display[] displays = { new Display() };
        public bool active { get; private set; }
        public void Activate() => active = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>At the start of the next frame every object not kept by DontDestroyOnLoad goes, and the scene is built.</summary>
        public static void LoadScene(string sceneName) => Engine.LoadScene(sceneName);
    }
}
