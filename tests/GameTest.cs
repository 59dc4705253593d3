// Shared set-up: each test starts the program anew with its own prefs file and reads what the
// game writes to the console.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// xUnit builds a new instance for each test and disposes it afterwards. Tests run one at a time
/// because the console writer, this environment variable and the engine are shared by the whole
/// process.
/// </summary>
public abstract class GameTest : IDisposable
{
    readonly TextWriter console = Console.Out;
    protected readonly StringWriter log = new StringWriter();
    /// <summary>
    /// Path.GetTempFileName creates the file empty, so a test that writes no prefs starts with
    /// none.
    /// </summary>
    protected readonly string prefsFile = Path.GetTempFileName();

    protected GameTest()
    {
        // Set before the engine is reset, so every load or save of PlayerPrefs in this test uses
        // this test's file.
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefsFile);
        Console.SetOut(log);
        Engine.Reset();
    }

    public void Dispose()
    {
        Console.SetOut(console);
        File.Delete(prefsFile);
    }

    /// <summary>
    /// Reads only what Save has written, or what the test wrote itself. Returns null if the key is
    /// missing, e.g. the line HighScore=150 gives "150".
    /// </summary>
    protected string Saved(string key) =>
        File.ReadAllLines(prefsFile).Where(l => l.StartsWith(key + "=")).Select(l => l.Substring(key.Length + 1)).SingleOrDefault();

    /// <summary>
    /// Get, Set and Call find members of the object's own runtime type by name; a wrong name
    /// throws.
    /// </summary>
    protected static object Get(object target, string field) =>
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);

    protected static void Set(object target, string field, object value) =>
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);

    protected static void Call(object target, string method, params object[] arguments) =>
        target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(target, arguments);

    protected static void Frames(int count)
    {
        for (int i = 0; i < count; i++) Engine.Step(Player.FrameTime);
    }
}
