// The host's part: it makes the scene's root objects with the game's scripts that nothing else
// creates (what the Unity scene holds), steps the frames and delivers the player's input.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Host
{
    /// <summary>Time a person takes between two inputs; NGUIClick ignores clicks closer than 0.3 s.</summary>
    public const float SETTLE = 0.4f;

    /// <summary>
    /// Each name becomes a child of the SoundManager object, holding an AudioSource whose clip has
    /// that name. SoundSources keeps this order, and Musics fills MusicSources the same way.
    /// </summary>
    static readonly string[] Sounds = { "button", "open", "close", "coin", "hit", "win", "timeout", "done", "groud", "board" };
    static readonly string[] Musics = { "main" };
    /// <summary>The carousels of the scene: the object with the PanelScroll and the name of its three panels.</summary>
    static readonly string[][] Carousels =
    {
        new[] { "switchpanel/role_part/role_panels", "role_panel" },
        new[] { "switchpanel/scene_part/scene_panels", "scene_panel" },
        new[] { "switchpanel/trampoline_part/trampoline_panels", "trampoline_panel" },
        new[] { "switchpanel/tricks_part", "trcik_group" },
        new[] { "taskpanel/task_part/task_groups", "task_group" },
    };

    /// <summary>Makes the scene, as Unity loads it: the objects are created inactive, filled, then woken.</summary>
    public static void StartScene()
    {
        GameObject.Find("UI Root/Camera/Anchor");
        foreach (string[] carousel in Carousels)
        {
            GameObject go = GameObject.Find("UI Root/Camera/Anchor/" + carousel[0]);
            // Unity does not wake a component added to an inactive object. Deactivating first lets
            // panels be assigned before the PanelScroll's Awake and OnEnable run at
            // SetActive(true).
            go.SetActive(false);
            // Enumerable.Range(1, 3) gives 1, 2, 3. For the first carousel the panels are
            // therefore the UIAnchor components of role_panel1, role_panel2 and role_panel3, in
            // that order.
            go.AddComponent<PanelScroll>().panels = Enumerable.Range(1, 3).Select(i => go.transform.Find(carousel[1] + i).GetComponent<UIAnchor>()).ToArray();
            go.SetActive(true);
        }

        GameObject sound = SceneObject("SoundManager", typeof(SoundManager));
        sound.GetComponent<SoundManager>().SoundSources = Sounds.Select(n => Source(sound, n)).ToList();
        sound.GetComponent<SoundManager>().MusicSources = Musics.Select(n => Source(sound, n)).ToList();
        GameObject loader = SceneObject("SceneLoader", typeof(SceneLoader));
        // Makes one prefab placeholder per scene number, Scene1 up to SceneN, where N is
        // GameParameter.SCENE_COUNT. Placeholders stay out of the scene until instantiated.
        loader.GetComponent<SceneLoader>().scenes = Enumerable.Range(1, GameParameter.SCENE_COUNT).Select(i => Engine.Placeholder("Scene" + i)).ToArray();
        // All these objects are still inactive. They are activated in the order of this array, so
        // their Awake and OnEnable run in this order.
        GameObject[] scene =
        {
            sound, loader,
            SceneObject("Main Camera", typeof(Camera), typeof(CameraLookAt)),
            SceneObject("PlayerController", typeof(PlayerController), typeof(PlayerExpTip)),
            SceneObject("TrampolineController", typeof(TrampolineController)),
            SceneObject("GameManger", typeof(GameManger), typeof(SceneChangeHelper)),
            SceneObject("_UnityHandler", typeof(UnityHandler), typeof(GameUnityHandler)),
            SceneObject("AllUIManger", typeof(AllUIManger), typeof(UIHandler)),
        };
        foreach (GameObject go in scene)
        {
            go.SetActive(true);
        }
    }

    /// <summary>A scene object with its scripts, inactive until the whole scene is made.</summary>
    static GameObject SceneObject(string name, params Type[] scripts)
    {
        GameObject go = new GameObject(name);
        // The object is deactivated before any script is added, so none of its scripts wakes until
        // StartScene activates it after filling their fields.
        go.SetActive(false);
        foreach (Type script in scripts)
        {
            go.AddComponent(script);
        }
        return go;
    }

    /// <summary>
    /// Makes a child of parent that carries an AudioSource with a new clip named after the sound.
    /// </summary>
    static AudioSource Source(GameObject parent, string name)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent.transform;
        AudioSource source = go.AddComponent<AudioSource>();
        source.clip = new AudioClip { name = name };
        return source;
    }

    /// <summary>Runs one command and gives what it prints.</summary>
    public static string Run(string line)
    {
        // Splitting drops empty entries, so "  click   Start " gives just the words click and
        // Start.
        string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return "";
        }
        switch (words[0])
        {
            case "click":
            case "press":
            case "drag":
                // The words after the command form the name, rejoined with single spaces; for drag
                // the last two words are the offsets. With "drag UI Root/x 10 -5", SkipLast(2)
                // leaves UI and Root/x, so the name is "UI Root/x".
                string name = string.Join(" ", words.Skip(1).SkipLast(words[0] == "drag" ? 2 : 0));
                // A drag given only its two numbers, as in "drag 10 5", leaves an empty name and
                // gets the usage line.
                if (name.Length == 0) return "usage: " + words[0] + " NAME_OR_PATH";
                GameObject go = GameObject.Find(name);
                if (!go.activeInHierarchy) return name + " is not shown";
                // An NGUIClick is added only when the object has none, so repeated commands never
                // give it a second one.
                if (go.GetComponent<NGUIClick>() == null) go.AddComponent<NGUIClick>();
                // The target counts as hovered only while its event is delivered, including a
                // press's hold. It is cleared straight afterwards.
                UICamera.hoveredObject = go;
                if (words[0] == "click") UICamera.Click(go);
                else if (words[0] == "drag") UICamera.Drag(go, new Vector2(float.Parse(words[^2]), float.Parse(words[^1])));
                else
                {
                    // A press holds the button down for SETTLE seconds of frames before releasing
                    // it.
                    UICamera.Press(go, true);
                    Settle();
                    UICamera.Press(go, false);
                }
                UICamera.hoveredObject = null;
                // Every pointer command ends with SETTLE seconds of frames. Settle's Run rounds
                // 0.4 s / (1/30 s) to 12, so the next command arrives 12 frames later.
                Settle();
                return "";
            case "key":
                // Escape is sent whatever word follows key. It is marked down and held for one
                // frame, then released and marked up before the settle frames run.
                Input.keysDown.Add(KeyCode.Escape);
                Input.keysHeld.Add(KeyCode.Escape);
                Frame();
                Input.keysHeld.Remove(KeyCode.Escape);
                Input.keysUp.Add(KeyCode.Escape);
                Settle();
                return "";
            case "touch":
                // Anything but "touch down", including a bare "touch", is a release.
                bool down = words.Length > 1 && words[1] == "down";
                // Touches always land at the centre of the screen.
                Input.mousePosition = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
                Input.mouseHeld[0] = down;
                (down ? Input.mouseDown : Input.mouseUp)[0] = true;
                Frame();
                return "";
            case "wait":
                // The seconds are parsed with the invariant culture, so "1.5" always means one and
                // a half seconds. At 30 frames a second that is Math.Round(45) = 45 frames.
                Run(float.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture));
                return "";
            case "show":
                return Show();
            default:
                return "unknown command: " + words[0];
        }
    }

    /// <summary>
    /// Input.EndFrame runs after the step, so whatever Run puts into Input before calling Frame is
    /// in place while that step's scripts run.
    /// </summary>
    public static void Frame()
    {
        Engine.Step();
        Input.EndFrame();
    }

    public static void Run(float seconds)
    {
        // The frame count is rounded, not truncated. For example, 0.01 s gives 0 frames, and a
        // negative time runs none.
        for (int i = (int)Math.Round(seconds / Time.frameStep); i > 0; i--)
        {
            Frame();
        }
    }

    static void Settle()
    {
        Run(SETTLE);
    }

    /// <summary>The current screen and the text of every label shown.</summary>
    public static string Show()
    {
        // The first line is the current state key of the DoodleGameUIManager singleton. Each later
        // line is one shown label.
        StringBuilder text = new StringBuilder("state: " + jalriNor.Unity.SingletonScript<DoodleGameUIManager>.Instance.CurrentStateKey);
        foreach (GameObject go in Engine.AllObjects().Where(g => g.activeInHierarchy))
        {
            // Only the first UILabel of each object is read. Objects come parents before children,
            // so labels are listed in that order.
            UILabel label = go.GetComponents<UILabel>().FirstOrDefault();
            if (label != null && label.enabled && !string.IsNullOrEmpty(label.text))
            {
                text.Append("\n" + Path(go.transform) + ": " + label.text);
            }
        }
        return text.ToString();
    }

    static string Path(Transform t)
    {
        // Joins the names from the root down, for example UI Root/Camera/Anchor.
        return t.parent == null ? t.name : Path(t.parent) + "/" + t.name;
    }

    public static void Main()
    {
        StartScene();
        // One frame before the first command lets every script's Start run.
        Frame();
        Console.WriteLine("Flip Master: click NAME, press NAME, drag NAME DX DY, key escape, touch down|up, wait SECONDS, show, quit");
        string line;
        // Reading stops when the application quits, when input ends, or on a line that trims to
        // quit.
        while (!Application.isQuitting && (line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            string output = Run(line);
            // Commands that print nothing add no blank line.
            if (output.Length > 0)
            {
                Console.WriteLine(output);
            }
        }
    }
}
