// The engine's part that the player's device plays: typed commands become frames, taps, keys and
// button presses, run through the engine's stand-in.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Player
{
    /// <summary>
    /// Each simulated step advances the engine by this many seconds, so 30 frames make one second
    /// of game time; every command that acts runs at least one such frame.
    /// </summary>
    public const float FrameLength = 1f / 30;
    /// <summary>
    /// The last world point given to down or move; up releases the pointer here because that
    /// command carries no coordinates.
    /// </summary>
    static Vector3 pointer;

    public static void Start(string scene)
    {
        // The scene list and builder are handed to Engine before Load, which uses them to build
        // the named scene.
        Engine.BuildList = Scenes.BuildList;
        Engine.Loader = Scenes.Build;
        Engine.Load(scene);
    }

    /// <summary>
    /// Runs one typed command; a mistaken one gets a line that says so.
    /// </summary>
    public static void Run(string line)
    {
        // A null separator array splits on any whitespace, and empty entries are dropped, so runs
        // of spaces count as one break.
        string[] words = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        // Blank lines and lines whose first word begins with # are skipped without any output.
        if (words.Length == 0 || words[0].StartsWith("#")) return;
        // rest keeps everything after the command word with its inner spaces, so names such as
        // Bulbul ka bacha still match whole.
        string rest = line.Trim().Substring(words[0].Length).Trim();
        float x, y;
        switch (words[0])
        {
            case "load":
                if (Array.IndexOf(Scenes.BuildList, rest) >= 0) { Engine.Load(rest); return; }
                Console.WriteLine("no scene named " + rest);
                return;
            case "wait":
                // Only a single number parsed in invariant culture is accepted, so 0.5 works under
                // any system locale; anything else falls through to the unknown-command line.
                if (words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x)) { Wait(x); return; }
                break;
            case "tap":
                // tap X Y taps a world point; otherwise the whole rest is taken as an active
                // object's name and its position is tapped, and an unknown name gets only Find's
                // message.
                if (Point(words, out x, out y)) { Tap(new Vector3(x, y, 0)); return; }
                GameObject target = Find(rest);
                if (target != null) Tap(target.transform.position);
                return;
            case "down":
            case "move":
                if (Point(words, out x, out y)) { Pointer(new Vector3(x, y, 0), true); return; }
                break;
            case "up": Pointer(pointer, false); return;
            case "key":
                KeyCode key;
                // The key is held for one frame and released for the next, so scripts see a press
                // and then a release.
                if (words.Length == 2 && Enum.TryParse(words[1], out key))
                {
                    Input.SetKey(key, true);
                    Engine.Frame(FrameLength);
                    Input.SetKey(key, false);
                    Engine.Frame(FrameLength);
                    return;
                }
                Console.WriteLine("no such key: " + rest);
                return;
            case "click": Click(rest); return;
            case "call": Call(words); return;
            case "collide":
                if (words.Length == 3)
                {
                    GameObject a = Find(words[1]), b = Find(words[2]);
                    if (a != null && b != null)
                    {
                        Engine.Collide(a, b);
                        Engine.Frame(FrameLength);
                    }
                    return;
                }
                break;
            case "show": if (rest.Length > 0) Show(rest); else ShowScene(); return;
        }
        // Reached by unknown words and by every case that breaks instead of returning, such as
        // wait, down, move or collide with malformed arguments.
        Console.WriteLine("unknown command: " + line.Trim());
    }

    public static void Wait(float seconds)
    {
        // Rounds to whole frames: 1 second gives 30 frames and 0.5 gives 15, while zero or a
        // negative time runs none.
        for (int i = (int)Math.Round(seconds / FrameLength); i > 0; i--) Engine.Frame(FrameLength);
    }

    static bool Point(string[] words, out float x, out float y)
    {
        // y needs a value on every path, because when the first parse fails the second is never
        // reached.
        y = 0;
        // Only a three-word command can parse; for any other count the empty string fails the
        // first parse, and short-circuiting then stops words[2] from being read.
        return float.TryParse(words.Length == 3 ? words[1] : "", NumberStyles.Float, CultureInfo.InvariantCulture, out x)
            && float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out y);
    }

    static GameObject Find(string name)
    {
        // GameObject.Find sees only active objects, hence the wording; callers print nothing more
        // when it returns null.
        GameObject go = GameObject.Find(name);
        if (go == null) Console.WriteLine("no active object named " + name);
        return go;
    }

    static Vector3 Screen(Vector3 world)
    {
        Camera camera = Camera.main;
        // With no main camera, the world point is used unchanged as the screen point.
        return camera == null ? world : camera.WorldToScreenPoint(world);
    }

    /// <summary>
    /// A finger on a world point: a touch that begins and the mouse press a phone makes of it, both
    /// released the next frame.
    /// </summary>
    public static void Tap(Vector3 world)
    {
        Vector3 screen = Screen(world);
        // Touch and pointer are set together so scripts reading either input see the tap, and both
        // stay down for exactly one frame.
        Input.SetTouches(new Touch { position = screen, phase = TouchPhase.Began });
        Input.SetPointer(screen, true);
        Engine.Frame(FrameLength);
        Input.SetTouches(new Touch { position = screen, phase = TouchPhase.Ended });
        Input.SetPointer(screen, false);
        Engine.Frame(FrameLength);
    }

    static void Pointer(Vector3 world, bool held)
    {
        pointer = world;
        Input.SetPointer(Screen(world), held);
        Engine.Frame(FrameLength);
    }

    static void Click(string name)
    {
        GameObject go = Find(name);
        if (go == null) return;
        UnityEngine.UI.Button button = go.GetComponent<UnityEngine.UI.Button>();
        if (button == null) { Console.WriteLine(name + " has no button"); return; }
        // The listeners are invoked directly, with no pointer event, and one frame then runs so
        // that their effects appear.
        button.onClick.Invoke();
        Engine.Frame(FrameLength);
    }

    /// <summary>
    /// What a scene button or event trigger wired to a public method does: calls it on the scene's
    /// script that has it, with NAME's component of the parameter's type.
    /// </summary>
    static void Call(string[] words)
    {
        if (words.Length < 2 || words.Length > 3) { Console.WriteLine("usage: call METHOD [NAME]"); return; }
        // Only active objects are searched, and the first script with a matching public instance
        // method wins, even when later scripts have one too.
        foreach (MonoBehaviour script in Engine.ActiveObjects().SelectMany(go => go.GetComponents<MonoBehaviour>()))
        {
            MethodInfo method = script.GetType().GetMethod(words[1], BindingFlags.Instance | BindingFlags.Public);
            // Methods declared in Engine's assembly, where MonoBehaviour's own members live, are
            // skipped so only the scene scripts' methods are called.
            if (method == null || method.DeclaringType.Assembly == typeof(Engine).Assembly) continue;
            ParameterInfo[] parameters = method.GetParameters();
            object[] args = new object[parameters.Length];
            // A wrong argument count ends the search at the first match instead of trying other
            // scripts.
            if (parameters.Length != words.Length - 2) { Console.WriteLine(words[1] + " takes " + parameters.Length + " argument(s)"); return; }
            if (parameters.Length == 1)
            {
                GameObject go = Find(words[2]);
                if (go == null) return;
                // The parameter gets NAME's component of that type; for example, call
                // ThicknessClickEvent Thick passes Thick's ThicknessSize.
                args[0] = go.GetComponent(parameters[0].ParameterType);
                if (args[0] == null) { Console.WriteLine(words[2] + " has no " + parameters[0].ParameterType.Name); return; }
            }
            try
            {
                method.Invoke(script, args);
            }
            catch (TargetInvocationException e)
            {
                // Exceptions from the called method arrive wrapped, so the inner one is printed,
                // and the frame below still runs.
                Console.WriteLine(e.InnerException.GetType().Name + " in " + words[1] + ": " + e.InnerException.Message);
            }
            Engine.Frame(FrameLength);
            return;
        }
        Console.WriteLine("no script in the scene has a method " + words[1]);
    }

    static void Show(string name)
    {
        // Unlike Find, this scans all scene objects, so inactive ones such as hidden panels are
        // shown too, along with every object that shares the name.
        GameObject[] found = Engine.SceneObjects().Where(go => go.name == name).ToArray();
        if (found.Length == 0) Console.WriteLine("no object named " + name);
        foreach (GameObject go in found)
        {
            Console.WriteLine(go.name + (go.activeInHierarchy ? " active" : " inactive") + " tag " + go.tag);
            foreach (Component c in go.GetComponents<Component>())
                Console.WriteLine("  " + c + string.Concat(c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)
                    .Where(f => f.DeclaringType.Assembly != typeof(Engine).Assembly && (f.FieldType.IsPrimitive || f.FieldType == typeof(string)))
                    .Select(f => " " + f.Name + "=" + f.GetValue(c))));
        }
    }

    static void ShowScene()
    {
        Console.WriteLine("scene " + Engine.SceneName + ", time scale " + Time.timeScale + ", volume " + AudioListener.volume
            + ", labels [" + string.Join(", ", GUI.labels) + "]");
    }
}
