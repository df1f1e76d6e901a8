using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The game keeps its state in statics, as the engine does: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the start in example/ as a player would, and reads what the screen shows.</summary>
public static class Play
{
    static Play() => Console.SetOut(TextWriter.Null);

    /// <summary>Before any test touches PlayerPrefs: a file of the tests' own, not the player's.</summary>
    [ModuleInitializer]
    internal static void OwnPlayerPrefs() =>
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));

    /// <summary>A new launch: the game's statics as the program starts them, MainMenu loaded.</summary>
    public static void Launch(int width = 800, int height = 480)
    {
        Screen.width = width;
        Screen.height = height;
        MainMenu.GameOption = 0;
        MainMenu.ClassicGame = 4;
        MainMenu.MoreGames = 1;
        MainMenu.NameEdit = string.Empty;
        MainMenu.Achiev = false;
        MainMenu.Koef = 0;
        SetGame.MyTimer = 0;
        SetGame.Moves = 0;
        SetGame.PauseTest = false;
        Score.WinScore = 0;
        Score.NextLevelTrue = false;
        Score.StringBackList = string.Empty;
        BehaviourScript.info = BehaviourScript.ChipTest = BehaviourScript.ScoreDown = BehaviourScript.PauseNextBlockade = false;
        UnityEngine.Random.InitState(11);
        Commands.Start();
    }

    public static void Do(params string[] commands)
    {
        foreach (string command in commands) Commands.Run(command);
    }

    public static bool Shown(string name) => Scenes.Named[name].activeSelf;

    public static string Text(string name) => Scenes.Named[name].GetComponent<Text>().text;

    public static int Count(string tag) => GameObject.FindGameObjectsWithTag(tag).Length;

    public static int Cells(params int[] values) => SetGame.NumberArray.Cast<int>().Count(values.Contains);

    public static int Cell(int x, int y) => SetGame.NumberArray[x + 1 + MainMenu.MoreGames, y + 1 + MainMenu.MoreGames];

    /// <summary>The board as rows from the top, e.g. "33301"; read back the same way.</summary>
    public static string[] Rows()
    {
        int side = SetGame.NumberArray.GetLength(0);
        return Enumerable.Range(0, side).Select(row =>
            string.Concat(Enumerable.Range(0, side).Select(x => SetGame.NumberArray[x, side - 1 - row]))).ToArray();
    }

    /// <summary>Puts a board in place of the one dealt, and redraws the pieces as Score does.</summary>
    public static void Deal(params string[] rows)
    {
        int side = rows.Length;
        for (int row = 0; row < side; row++)
            for (int x = 0; x < side; x++)
                SetGame.NumberArray[x, side - 1 - row] = rows[row][x] - '0';
        Scenes.Script<Drawing>().DeleteAll();
        Scenes.Script<Drawing>().Draw01();
    }

    /// <summary>The world cells of the objects with that tag, e.g. "1,0".</summary>
    public static string[] At(string tag) => GameObject.FindGameObjectsWithTag(tag).Select(Commands.Cell).OrderBy(cell => cell).ToArray();
}
