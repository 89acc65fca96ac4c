// The host's part (stands in for the Unity player): creates the game's start object, runs the engine's frame loop and takes typed commands.
using System;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Player
{
    // Commands on standard input, one a line:
    //   show               the active nodes of the open screen: windows, texts, buttons, toggles, input fields, sliders, with their paths
    //                      (same-named siblings as NAME[i], the i-th of that name from 0)
    //   click PATH         clicks the node at PATH (as `show` prints it), then runs a few frames
    //   type PATH TEXT     types TEXT into the input field at PATH (or sets the slider there to the number TEXT), then runs a few frames
    //   key NAME           presses the key NAME (a KeyCode name, e.g. Escape) for one frame, then runs a few frames
    //   wait SECONDS       runs frames for that long (30 a second, at no more than real-time speed)
    //   quit               ends the game (also at the end of input, or when the game quits itself)
    public static class Program
    {
        // Looked up by name: the game's start class is only in the build once its code compiles.
        // `--start CLASS` picks another start (BELVOLOR.BattleServerMain, BELVOLOR.TestClientMain, BELVOLOR.VerifyMain, FensaVel.Sandbox.SandboxMain).
        private const string StartClass = "BELVOLOR.GameMainUnity";
        private const float FrameTime = 1f / 30f;
        // Frames run after each command (and at start), so network answers can arrive.
        private const int SettleFrames = 6;

        private static readonly Stopwatch s_Clock = new Stopwatch();
        private static double s_SimulatedTime;

        public static int Main(string[] args)
        {
            Console.OutputEncoding = Encoding.UTF8;
            string startClass = args.Length == 2 && args[0] == "--start" ? args[1] : StartClass;
            Type start = Type.GetType(startClass + ", Game");
            if (start == null)
            {
                Console.WriteLine("player: the start class " + startClass + " is not in the build");
                return 1;
            }
            GameObject host = new GameObject(start.Name);
            host.AddComponent(start);
            UnityEngine.Object.DontDestroyOnLoad(host);

            s_Clock.Start();
            RunFrames(SettleFrames);
            string line;
            while (!EngineLoop.QuitRequested && (line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                    continue;
                Console.WriteLine("> " + line);
                if (line == "quit")
                    break;
                try
                {
                    Run(line);
                }
                catch (Exception e)
                {
                    Console.WriteLine("error: " + e);
                }
            }
            EngineLoop.Quit();
            return 0;
        }

        private static void Run(string line)
        {
            int space = line.IndexOf(' ');
            string command = space < 0 ? line : line.Substring(0, space);
            string rest = space < 0 ? "" : line.Substring(space + 1).Trim();
            switch (command)
            {
                case "show":
                    Show();
                    break;
                case "click":
                    Click(rest);
                    RunFrames(SettleFrames);
                    break;
                case "type":
                    TypeText(rest);
                    RunFrames(SettleFrames);
                    break;
                case "key":
                    KeyCode key;
                    if (!Enum.TryParse(rest, out key))
                    {
                        Console.WriteLine("error: no key '" + rest + "' (" + string.Join(", ", Enum.GetNames(typeof(KeyCode))) + ")");
                        return;
                    }
                    Input.PressKey(key);
                    RunFrames(SettleFrames);
                    break;
                case "wait":
                    float seconds;
                    if (!float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) || seconds < 0f)
                    {
                        Console.WriteLine("error: wait needs a number of seconds");
                        return;
                    }
                    RunFrames((int)Math.Ceiling(seconds / FrameTime - 1e-4));
                    break;
                default:
                    Console.WriteLine("error: unknown command '" + command + "' (show, click PATH, type PATH TEXT, key NAME, wait SECONDS, quit)");
                    break;
            }
        }

        // Runs frames of FrameTime each, never ahead of the wall clock (the network runs on real sockets and threads).
        private static void RunFrames(int count)
        {
            for (int i = 0; i < count && !EngineLoop.QuitRequested; i++)
            {
                double ahead = s_SimulatedTime - s_Clock.Elapsed.TotalSeconds;
                if (ahead > 0)
                    Thread.Sleep(TimeSpan.FromSeconds(ahead));
                EngineLoop.Frame(FrameTime);
                s_SimulatedTime += FrameTime;
            }
        }

        private static void Click(string path)
        {
            GameObject target = EngineLoop.FindByPath(path);
            if (target == null)
            {
                Console.WriteLine("error: no active node at '" + path + "'");
                return;
            }
            if (!EventSystem.SimulateClick(target))
                Console.WriteLine("(nothing handled the click at '" + path + "')");
        }

        // PATH may hold spaces: the shortest prefix of the line that names an active node is the path.
        private static void TypeText(string rest)
        {
            for (int i = rest.IndexOf(' '); i >= 0; i = rest.IndexOf(' ', i + 1))
            {
                GameObject target = EngineLoop.FindByPath(rest.Substring(0, i));
                if (target == null)
                    continue;
                if (target.GetComponent<Slider>() != null)
                    SetSlider(target.GetComponent<Slider>(), rest.Substring(i + 1));
                else if (!EventSystem.SimulateType(target, rest.Substring(i + 1)))
                    Console.WriteLine("error: no usable input field at '" + rest.Substring(0, i) + "'");
                return;
            }
            GameObject whole = EngineLoop.FindByPath(rest);
            if (whole != null)
            {
                if (!EventSystem.SimulateType(whole, ""))
                    Console.WriteLine("error: no usable input field at '" + rest + "'");
                return;
            }
            Console.WriteLine("error: no active node at the start of '" + rest + "'");
        }

        // Moves the slider to the value, which fires its change event as a drag does.
        private static void SetSlider(Slider slider, string text)
        {
            float value;
            if (float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                slider.value = value;
            else
                Console.WriteLine("error: a slider takes a number");
        }

        private static void Show()
        {
            foreach (GameObject root in EngineLoop.Roots)
            {
                if (root == null || !root.activeInHierarchy || root.name == "[DOTween]" || root.name == "EventSystem")
                    continue;
                Show(root.transform, root.name);
            }
        }

        private static void Show(Transform node, string path)
        {
            GameObject go = node.gameObject;
            Transform parent = node.parent;
            // A window is a child of one of the canvas's window layers (Dynamic/NormalWindow, FixedWindow, PopupWindow).
            if (parent != null && parent.parent != null && parent.parent.name == "Dynamic")
                Console.WriteLine("window " + path);
            Button button = go.GetComponent<Button>();
            bool listener = HasComponentNamed(go, "UIEventListener");
            if (button != null || listener)
                Console.WriteLine("  button " + path + (button != null && !button.IsInteractable() ? "  (not interactable)" : ""));
            Toggle toggle = go.GetComponent<Toggle>();
            if (toggle != null)
                Console.WriteLine("  toggle " + path + "  " + (toggle.isOn ? "on" : "off"));
            InputField input = go.GetComponent<InputField>();
            if (input != null)
                Console.WriteLine("  input  " + path + "  " + Quote(input.text));
            Slider slider = go.GetComponent<Slider>();
            if (slider != null)
                Console.WriteLine("  slider " + path + "  " + slider.value.ToString(CultureInfo.InvariantCulture) + " (" + slider.minValue.ToString(CultureInfo.InvariantCulture) + ".." + slider.maxValue.ToString(CultureInfo.InvariantCulture) + ")");
            Text text = go.GetComponent<Text>();
            if (text != null && !string.IsNullOrEmpty(text.text))
                Console.WriteLine("  text   " + path + "  " + Quote(text.text));
            for (int i = 0; i < node.childCount; i++)
            {
                Transform child = node.GetChild(i);
                if (child.gameObject.activeSelf)
                    Show(child, path + "/" + EngineLoop.PathName(child));
            }
        }

        // The game's own listener class, matched by name so the host needs no compile-time tie to it.
        private static bool HasComponentNamed(GameObject go, string typeName)
        {
            foreach (Component c in go.GetComponents<Component>())
            {
                if (c != null && c.GetType().Name == typeName)
                    return true;
            }
            return false;
        }

        private static string Quote(string s)
        {
            return "\"" + (s ?? "").Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\n", "\\n").Replace("\r", "") + "\"";
        }
    }
}
