/*
 * Pins down the rules the Jobs tests rely on. These are: which piece may lead a move, where a
 * group may go, and how cell digits change as pieces move. They also cover how the classic target
 * climbs by board, when a classic run ends with an ad, and which scores the table keeps. The last
 * two cover when the review panel appears and which buttons a paused game shows after rotating.
 * Tests that click on the board replace the dealt board with Deal first, so each click hits a
 * known digit.
 */
using System.Linq;
using StartApp;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>The rules and branches that the jobs rest on.</summary>
public class Rules
{
    [Fact]
    public void MovingDownOntoAndOffCrownsChangesEachPiece()
    {
        Launch();
        Do("Start10");
        // World (0,0) is the 3 in a column that reads 4, 2, 3, 1, 0 from the top. It leads
        // downward, and its group reaches up over the 2 and the 4.
        Deal("00400", "00200", "00300", "00100", "00000");
        Do("click 0 0");
        Assert.Equal(new[] { "0,-1", "0,-2" }, At("Neon"));
        Assert.Equal(new[] { "0,1", "0,2" }, At("Neon2"));
        // One step down turns the column into 1, 4, 3, 2, 0 from the top. Each cell's new digit
        // depends on what left it and what arrived.
        Do("click 0 -1");
        Assert.Equal(new[] { "00100", "00400", "00300", "00200", "00000" }, Rows());
        Assert.Equal((1, 1), (Score.Player1Score, Score.Player2Score));
    }

    [Fact]
    public void OnlyAGroupsEndWithAFreeCellAheadCanLead()
    {
        Launch();
        Do("Start10");
        Deal("00400", "00200", "00300", "00100", "00000");
        // Clicking the 4 at the column's top is refused.
        Do("click 0 2");
        Assert.True(Shown("PanelGameOptionError1"));
        Assert.Empty(At("Chip"));
        // Clicking the middle 2 is also refused, and the error sound plays once for each refusal.
        Do("click 0 1");
        Assert.Empty(At("Chip"));
        Assert.Equal(2, Scenes.Script<Error1>().GetComponent<AudioSource>().Played.Count);

        // A corner piece leads both of its groups; the target clicked picks the line that moves.
        Deal("00000", "00300", "00330", "00000", "00000");
        Do("click 0 0");
        Assert.Equal(new[] { "-1,0", "-2,0", "0,-1", "0,-2" }.OrderBy(c => c), At("Neon"));
        Assert.Equal(new[] { "0,1", "1,0" }, At("Neon2"));
        // Clicking (-2,0) slides the horizontal pair two cells left, and the upper piece stays in
        // place.
        Do("click -2 0");
        Assert.Equal(new[] { "00000", "00300", "33000", "00000", "00000" }, Rows());
    }

    [Fact]
    public void NextLevelRaisesTheTargetByBoard()
    {
        Launch();
        // Waiting 3.5 s lets the three-second countdown load the board before nextLevel runs.
        Do("StartGame", "wait 3.5", "nextLevel");
        Assert.Equal(("1", 6, 6), (Engine.SceneName, MainMenu.ClassicGame, MainMenu.GameOption));
        Assert.Equal(6, Cells(1, 2, 4));

        Launch();
        Do("MoreGames77", "StartGame", "wait 3.5", "nextLevel");
        Assert.Equal(("7x7", 12), (Engine.SceneName, MainMenu.GameOption));

        Launch();
        Do("MoreGames99", "StartGame", "wait 3.5");
        int[] targets = new int[5];
        for (int level = 0; level < 5; level++)
        {
            Do("nextLevel");
            targets[level] = MainMenu.GameOption;
        }
        // On 9×9 the target climbs 13, 17, 22, 28, 34 over five levels, ending at level 10.
        Assert.Equal(new[] { 13, 17, 22, 28, 34 }, targets);
        Assert.Equal(("9x9", 10), (Engine.SceneName, MainMenu.ClassicGame));
        Assert.Equal(34, Cells(1, 2, 4));
        // Every one of the 81 cells still holds a digit from 0 to 5.
        Assert.Equal(new[] { 81, 81 }, new[] { Cells(0, 1, 2, 3, 4, 5), SetGame.NumberArray.Length });
    }

    [Fact]
    public void AClassicLevelOffersTheNextOneAndTheLastShowsAnAd()
    {
        Launch();
        Do("StartGame", "wait 3.5");
        Deal("22220", "00000", "33001", "00000", "00000");
        // Moving the pair's right end onto the 1 reaches this level's target.
        Do("click -1 0", "click 2 0");
        Assert.True(Shown("ButtonNextLevel1"));
        Assert.False(Shown("ButtonHighScore1"));
        Do("nextLevel");
        Assert.Equal(("1", 6, ""), (Engine.SceneName, MainMenu.GameOption, Score.StringBackList));

        // Level 9 plus nextLevel plays the last level. Winning it offers the high score instead of
        // a next level, and going there shows one ad.
        MainMenu.ClassicGame = 9;
        Do("nextLevel");
        Deal("22222", "22220", "00000", "53001", "00000");
        Do("click -1 -1", "click 2 -1");
        Assert.True(Shown("ButtonHighScore1"));
        Assert.False(Shown("ButtonNextLevel1"));
        int ads = StartAppWrapper.AdsShown;
        Do("HighScore");
        Assert.Equal(ads + 1, StartAppWrapper.AdsShown);
        Assert.True(StartAppWrapper.AdLoaded);
        Assert.Equal(0, MainMenu.Koef);
        Assert.Equal("Niki Puzzle high score", Play.Text("TextOption"));
    }

    [Fact]
    public void TheTableKeepsTheFiveLowestScores()
    {
        // Seeds keys 10 to 14 with 100 to 500.
        for (int i = 10; i < 15; i++) PlayerPrefs.SetInt("highscorePos" + i, (i - 9) * 100);
        for (int i = 10; i < 15; i++) PlayerPrefs.SetString("highscoreName" + i, "P" + i);
        Launch();
        (MainMenu.ClassicGame, MainMenu.NameEdit, Score.WinScore) = (10, "Bo", 6);
        // 6 × 100 = 600 beats none of the five, so the table is unchanged and no name field opens.
        Commands.Load("GameOverMenu");
        Assert.Equal(new[] { "100", "200", "300", "400", "500" }, Enumerable.Range(1, 5).Select(n => Play.Text("TextScore" + n)));
        Assert.DoesNotContain(Enumerable.Range(1, 5), n => Shown("InputFieldName" + n));

        // 150 takes second place and pushes 500 out. NameEdit already holds "Bo", so that name is
        // written in and no field opens.
        Score.WinScore = 1.5f;
        Commands.Load("GameOverMenu");
        Assert.Equal(new[] { "100", "150", "200", "300", "400" }, Enumerable.Range(1, 5).Select(n => Play.Text("TextScore" + n)));
        Assert.Equal(new[] { "P10", "Bo", "P11", "P12", "P13" }, Enumerable.Range(1, 5).Select(n => Play.Text("TextName" + n)));
        Assert.DoesNotContain(Enumerable.Range(1, 5), n => Shown("InputFieldName" + n));
    }

    [Fact]
    public void TheReviewIsAskedOnThe7th18thAnd30thVisitUntilRated()
    {
        Launch();
        PlayerPrefs.SetString("PrefIfYes", "0");
        bool[] asked = new bool[31];
        for (int visit = 1; visit <= 30; visit++)
        {
            // Setting PrefAsk to visit − 1 before each load makes the scene's own increment land
            // on the visit number.
            PlayerPrefs.SetInt("PrefAsk", visit - 1);
            Commands.Load("Exit");
            asked[visit] = Shown("PanelReview");
        }
        Assert.Equal(new[] { 7, 18, 30 }, Enumerable.Range(1, 30).Where(visit => asked[visit]));
    }

    [Fact]
    public void APausedGameKeepsOnlyTheResumeButtonThroughARotation()
    {
        Launch();
        // After rotating while paused, the portrait resume button is the only game button shown.
        Do("Start9", "Pause", "screen 480 800");
        Assert.True(Shown("ButtonPlay1") && Shown("PanelPause"));
        Assert.False(Shown("ButtonPlay2") || Shown("ButtonBack1") || Shown("ButtonPause1") || Shown("ButtonExit1"));
        Do("Play");
        Assert.True(Shown("ButtonBack1") && Shown("ButtonPause1"));
        // Resuming clears both pause flags.
        Assert.False(Shown("ButtonPlay1") || SetGame.PauseTest || BehaviourScript.PauseNextBlockade);
    }
}
