// The start: does Unity's part. Builds the scene's roots, runs frames, and turns typed commands
// into touches, the back key and animation events.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// Use order: construct, call Start once, then call Run for each command line; press, hold, back,
/// wait and event each end by running at least one frame, so a later show sees what they caused.
/// </summary>
public class Host
{
    /// <summary>Frames run at a fixed step.</summary>
    public const float FrameTime = 1f / 30f;

    readonly TextWriter output;

    public Host(string dataFolder, TextWriter output)
    {
        this.output = output;
        Player.Reset();
        // Application state is static, so a quit left over from an earlier Host would otherwise
        // make Frames run nothing.
        Application.quitRequested = false;
        Application.persistentDataPath = dataFolder;
        Directory.CreateDirectory(dataFolder);
        Resources.Root = Path.Combine(AppContext.BaseDirectory, "Resources");
        // Game time advances by exactly one FrameTime per frame, whatever the real elapsed time.
        Time.deltaTime = FrameTime;
        Debug.Output = line => output.WriteLine(line);
    }

    /// <summary>Loads the scene: the cameras, the parents of the screens, and the scripts' object.</summary>
    public void Start()
    {
        new GameObject("Camera_UI").AddComponent<Camera>();
        new GameObject("Camera_Play").AddComponent<Camera>();
        new GameObject("1_UI_Object");
        new GameObject("2_Play_Object");
        GameObject scripts = new GameObject("0_Script");
        // AddComponent wakes a component only when its object is active in the hierarchy, so none
        // of the four scripts wakes until SetActive(true), which calls Player.Wake once with all
        // four already on the object.
        scripts.SetActive(false);
        scripts.AddComponent<Main_Title_Script>();
        scripts.AddComponent<Main_Menu_Script>();
        scripts.AddComponent<Main_Play_Script>();
        scripts.AddComponent<Main_Camera_Script>();
        scripts.SetActive(true);
        Frames(1);
    }

    public bool Quit { get { return Application.quitRequested; } }

    public void Frames(int count)
    {
        // Quit is checked before every frame, so a quit raised during a frame ends the loop and
        // the rest of count is skipped.
        for (int i = 0; i < count && !Quit; i++) Player.Frame();
    }

    public void Wait(float seconds)
    {
        // Seconds are rounded to whole frames, at least one: 0.5 s gives 15 frames, while 0.01 s
        // rounds to 0 and becomes 1.
        Frames(Math.Max(1, (int)Math.Round(seconds / FrameTime)));
    }

    /// <summary>Runs one command; false when it was not understood or could not be done.</summary>
    public bool Run(string line)
    {
        string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Runs of spaces count as one; a blank line, or one starting with #, does nothing and
        // counts as understood.
        if (words.Length == 0 || words[0].StartsWith("#")) return true;
        switch (words[0])
        {
            // A known command with the wrong number of words fails its when guard and falls
            // through to the usage line below.
            case "press" when words.Length == 2:
                return Press(words[1]);
            case "hold" when words.Length == 3:
                return Hold(words[1], Seconds(words[2]));
            case "back":
                Input.Release(KeyCode.Escape);
                Frames(1);
                return true;
            case "wait" when words.Length == 2:
                Wait(Seconds(words[1]));
                return true;
            case "event" when words.Length == 3:
                return Event(words[1], words[2]);
            case "show":
                output.Write(Show());
                return true;
            case "quit":
                Application.quitRequested = true;
                return true;
        }
        output.WriteLine("? " + line.Trim() + "   (press NAME, hold NAME SECONDS, back, wait SECONDS, event NAME METHOD, show, quit)");
        return false;
    }

    static float Seconds(string word)
    {
        // Invariant culture keeps the decimal point a dot on any system locale; a word that is not
        // a number throws FormatException, which Run does not catch.
        return float.Parse(word, CultureInfo.InvariantCulture);
    }

    static UIButton Button(string name)
    {
        // Find only sees active objects, so a button under an inactive panel also gives "no active
        // button".
        GameObject go = GameObject.Find(name);
        return go == null ? null : go.GetComponent<UIButton>();
    }

    bool Press(string name)
    {
        UIButton button = Button(name);
        if (button == null || !Tap(button))
        {
            output.WriteLine("no active button " + name);
            return false;
        }
        Frames(1);
        return true;
    }

    /// <summary>What the handler throws is logged, and the frames go on, as in Unity.</summary>
    static bool Tap(UIButton button)
    {
        try
        {
            return button.Tap();
        }
        catch (Exception e)
        {
            // Counted as done: the tap happened and only its handler failed, so the command does
            // not report failure.
            Player.Log(e);
            return true;
        }
    }

    bool Hold(string name, float seconds)
    {
        UIButton button = Button(name);
        if (button == null)
        {
            output.WriteLine("no active button " + name);
            return false;
        }
        // The button stays PRESSED for the whole wait and is tapped only once it is NORMAL again;
        // Tap's result is ignored, so a button with no handler still returns true.
        button.controlState = UIButton.CONTROL_STATE.PRESSED;
        Wait(seconds);
        button.controlState = UIButton.CONTROL_STATE.NORMAL;
        Tap(button);
        Frames(1);
        return true;
    }

    /// <summary>An animation event: the method is called on each script of the named object that has it.</summary>
    bool Event(string name, string method)
    {
        GameObject go = GameObject.Find(name);
        // Only scripts on the object itself are called, not those of its children; ToList runs
        // Send on every script before Contains looks, so all of them get the call.
        bool heard = go != null && go.GetComponentsInChildren<MonoBehaviour>()
            .Where(b => b.gameObject == go).Select(b => Player.Send(b, method)).ToList().Contains(true);
        if (!heard)
        {
            output.WriteLine("no active object " + name + " with " + method);
            return false;
        }
        Frames(1);
        return true;
    }

    /// <summary>The active panels, buttons, texts and sprite frames, indented under their parents.</summary>
    public static string Show()
    {
        StringBuilder text = new StringBuilder();
        foreach (GameObject root in Player.Objects.Where(g => g.transform.parent == null && g.activeSelf))
            Show(root, 0, text);
        return text.ToString();
    }

    static void Show(GameObject go, int depth, StringBuilder text)
    {
        List<string> parts = new List<string>();
        if (go.GetComponent<UIPanel>() != null) parts.Add("panel");
        if (go.GetComponent<UIButton>() != null) parts.Add("button");
        SpriteText label = go.GetComponent<SpriteText>();
        if (label != null) parts.Add("text \"" + label.Text + "\"");
        PackedSprite sprite = go.GetComponent<PackedSprite>();
        if (sprite != null) parts.Add("frame " + sprite.CurAnimIndex);
        Renderer renderer = go.GetComponent<Renderer>();
        if (renderer != null && !renderer.enabled) parts.Add("hidden");
        // An object with nothing to print adds no indentation, so its children print at its own
        // depth; the children of the bare 1_UI_Object root, for example, print with no indent.
        int below = parts.Count > 0 ? depth + 1 : depth;
        if (parts.Count > 0) text.Append(new string(' ', depth * 2)).Append(go.name).Append(": ").AppendLine(string.Join(", ", parts));
        foreach (Transform child in go.transform)
            if (child.gameObject.activeSelf) Show(child.gameObject, below, text);
    }
}
