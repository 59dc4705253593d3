// Plays the engine's part: registers the scenes, loads the menu, turns the player's typed lines
// into input and steps frames at 50 a second. Tests drive the game through the same commands.
using System;
using System.Globalization;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public static class Player
{
    public const float FrameTime = 0.02f;

    /// <summary>
    /// Reset comes first so a repeated Start begins with no objects. The scenes are registered
    /// before the first Step, because Step builds a pending scene by looking up its name in the
    /// registered table. That Step builds and starts the menu before any command arrives.
    /// </summary>
    public static void Start()
    {
        Engine.Reset();
        Scenes.Register();
        SceneManager.LoadScene("Menu");
        Engine.Step(FrameTime);
    }

    public static void Do(string line)
    {
        // Runs of spaces collapse, so a blank line gives no words and does nothing.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        string name = words.Length > 1 ? words[1] : null;
        switch (words[0])
        {
            case "wait":
                // The seconds are rounded to whole frames: wait 0.5 gives 25 Steps and wait 1
                // gives 50. The loop ends early once the engine has stopped. Without a number,
                // float.Parse throws.
                for (int i = (int)Math.Round(Number(name) / FrameTime); i > 0 && !Engine.stopped; i--) Engine.Step(FrameTime);
                break;
            case "click":
                // The press is set before the frame so that frame's scripts see it. The named
                // object's click handlers are then called directly; with no name, only the press
                // happens.
                Input.mouseButtonDown = true;
                Engine.Step(FrameTime);
                if (name != null) foreach (IPointerClickHandler h in Handlers<IPointerClickHandler>(name)) h.OnPointerClick(new PointerEventData());
                break;
            case "enter":
                // Enter and exit call the handlers without stepping a frame. A missing or unknown
                // name prints a message and loops over nothing.
                foreach (IPointerEnterHandler h in Handlers<IPointerEnterHandler>(name)) h.OnPointerEnter(new PointerEventData());
                break;
            case "exit":
                foreach (IPointerExitHandler h in Handlers<IPointerExitHandler>(name)) h.OnPointerExit(new PointerEventData());
                break;
            case "axis":
                Input.horizontal = Number(name);
                break;
            case "touch":
                // Any word but began or moved, or no word at all, ends the touch.
                TouchPhase phase = name == "began" ? TouchPhase.Began : name == "moved" ? TouchPhase.Moved : TouchPhase.Ended;
                // Both coordinates are needed to move the touch. Otherwise the touch keeps the
                // last touch's position, or zero if there has been no touch yet.
                Vector2 position = words.Length > 3 ? new Vector2(Number(words[2]), Number(words[3])) : Input.touch?.position ?? default;
                Input.touch = new Touch { phase = phase, position = position };
                Engine.Step(FrameTime);
                break;
            case "key":
                // Every key command presses Escape, whatever word follows.
                Input.keyDown = KeyCode.Escape;
                Engine.Step(FrameTime);
                break;
            case "show":
                GameObject go = GameObject.Find(name);
                Console.WriteLine(go == null ? "no active object named " + name
                    : name + " at " + go.transform.position + ", active" + (go.GetComponent<TextMeshProUGUI>() is TextMeshProUGUI label ? ", text \"" + label.text + "\"" : ""));
                break;
            case "quit":
                Application.Quit();
                break;
            default:
                Console.WriteLine("unknown command: " + line);
                break;
        }
        // A quit asked for by a command or a click ends with one more frame.
        if (Engine.quitting && !Engine.stopped) Engine.Step(FrameTime);
    }

    /// <summary>
    /// The invariant culture makes a dot the decimal mark on every machine.
    /// </summary>
    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    static T[] Handlers<T>(string name)
    {
        GameObject go = GameObject.Find(name);
        if (go == null) Console.WriteLine("no active object named " + name);
        return go == null ? new T[0] : go.GetComponents<T>();
    }
}
