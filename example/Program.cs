using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: plays the engine's part for the game. It loads MainMenu, then takes one command a
/// line (a button handler's name, click X Y, gui LABEL, type TEXT, wait SECONDS, screen W H,
/// seed N), runs a frame and prints what changed on the screen.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Commands.Start();
        string line;
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
            Commands.Run(line);
    }
}

public static class Commands
{
    static string scene;
    static Dictionary<string, bool> shown = new Dictionary<string, bool>();
    static Dictionary<string, string> texts = new Dictionary<string, string>();
    static string board = "", buttons = "";

    public static void Start()
    {
        Scenes.Register();
        Load("MainMenu");
    }

    public static void Load(string name)
    {
        Engine.Load(name);
        Step();
    }

    public static void Run(string line)
    {
        string[] words = line.Trim().Split(' ', 2);
        string rest = words.Length > 1 ? words[1] : "";
        if (words[0] == "") return;
        if (words[0] == "click")
        {
            float[] at = rest.Split(' ').Select(w => float.Parse(w, CultureInfo.InvariantCulture)).ToArray();
            Input.Click(at[0], at[1]);
        }
        else if (words[0] == "gui") GUILayout.Press(rest);
        else if (words[0] == "type") TypeInto(rest);
        else if (words[0] == "screen")
        {
            Screen.width = int.Parse(rest.Split(' ')[0]);
            Screen.height = int.Parse(rest.Split(' ')[1]);
        }
        else if (words[0] == "seed")
        {
            UnityEngine.Random.InitState(int.Parse(rest));
            return;
        }
        else if (words[0] == "wait")
        {
            int frames = (int)Math.Round(double.Parse(rest, CultureInfo.InvariantCulture) / Time.deltaTime);
            for (int i = 1; i < frames; i++) Frame();
        }
        else if (!Press(words[0])) return;
        Step();
    }

    /// <summary>A button's handler: the public method of that name on one of the scene's scripts.</summary>
    static bool Press(string handler)
    {
        foreach (MonoBehaviour script in Scenes.ScriptsInScene)
        {
            MethodInfo method = script.GetType().GetMethod(handler, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            if (method == null) continue;
            method.Invoke(script, null);
            return true;
        }
        Console.WriteLine("no script of scene " + Engine.SceneName + " has " + handler);
        return false;
    }

    static void TypeInto(string text)
    {
        foreach (GameObject go in Scenes.Named.Values)
            if (go.activeSelf && go.GetComponent<InputField>() != null)
            {
                go.GetComponent<InputField>().text = text;
                return;
            }
        Console.WriteLine("no input field is shown");
    }

    static void Frame()
    {
        while (Engine.Frame()) { }
    }

    /// <summary>The command's frame, and one more in which the scripts' FixedUpdate answers it.</summary>
    static void Step()
    {
        Frame();
        Frame();
        Print();
    }

    static bool Visible(GameObject go) => go.activeSelf && go.GetComponent<Canvas>()?.enabled != false;

    static string Text(GameObject go) => go.GetComponent<Text>()?.text ?? go.GetComponent<InputField>()?.text;

    /// <summary>Prints what changed since the last command.</summary>
    static void Print()
    {
        if (scene != Engine.SceneName)
        {
            scene = Engine.SceneName;
            shown = new Dictionary<string, bool>();
            texts = new Dictionary<string, string>();
            board = buttons = "";
            Console.WriteLine("== scene " + scene);
        }
        List<string> nowShown = new List<string>(), nowHidden = new List<string>();
        foreach (GameObject go in Scenes.Named.Values)
        {
            bool visible = Visible(go);
            if (shown.TryGetValue(go.name, out bool was) ? was != visible : visible) (visible ? nowShown : nowHidden).Add(go.name);
            shown[go.name] = visible;
            string text = Text(go);
            if (text == null || (texts.TryGetValue(go.name, out string before) ? before == text : text == "")) continue;
            texts[go.name] = text;
            if (visible) Console.WriteLine(go.name + ": \"" + text + "\"");
        }
        if (nowShown.Count > 0) Console.WriteLine("shown: " + string.Join(", ", nowShown));
        if (nowHidden.Count > 0) Console.WriteLine("hidden: " + string.Join(", ", nowHidden));
        string drawn = string.Join(" ", GUILayout.Drawn.Select(label => "[" + label + "]"));
        if (drawn != buttons) Console.WriteLine("buttons: " + drawn);
        buttons = drawn;
        string nowBoard = Scenes.InGame ? Board() : "";
        if (nowBoard != board) Console.Write(nowBoard);
        board = nowBoard;
    }

    /// <summary>
    /// The board, a row for each y from the top: SetGame.NumberArray's values (0 empty, 1 crown,
    /// 2 and 3 player one on and off a crown, 4 and 5 player two), [v] the chip, &lt;v&gt; a target.
    /// </summary>
    static string Board()
    {
        int side = SetGame.NumberArray.GetLength(0), shift = 1 + MainMenu.MoreGames;
        HashSet<string> targets = new HashSet<string>(GameObject.FindGameObjectsWithTag("Neon").Select(Cell));
        GameObject chip = GameObject.FindWithTag("Chip");
        StringBuilder text = new StringBuilder("  y\\x");
        for (int x = 0; x < side; x++) text.Append(string.Format("{0,4}", x - shift));
        text.Append('\n');
        for (int y = side - 1; y >= 0; y--)
        {
            text.Append(string.Format("{0,3} |", y - shift));
            for (int x = 0; x < side; x++)
            {
                string value = SetGame.NumberArray[x, y].ToString(), cell = (x - shift) + "," + (y - shift);
                if (chip != null && Cell(chip) == cell) value = "[" + value + "]";
                else if (targets.Contains(cell)) value = "<" + value + ">";
                text.Append(string.Format("{0,4}", value));
            }
            text.Append('\n');
        }
        return text.ToString();
    }

    /// <summary>The world cell an object stands on, e.g. "1,0".</summary>
    public static string Cell(GameObject go) => Mathf.RoundToInt(go.transform.position.x) + "," + Mathf.RoundToInt(go.transform.position.y);
}
