/*
 * Drives each player-facing job end to end through the scenes. Each test calls Launch to reset the
 * game's statics and load MainMenu. It then sends command strings through Do: button names, "click
 * x y" on world cells, "wait s", "screen w h", "gui label" and "type text". It reads the outcome
 * through Shown, Text, Cells, Rows and At. Tests that move pieces first replace the dealt board
 * with Deal, so their clicks hit known digits. Some tests set statics by hand and call
 * Commands.Load on a scene, because that scene reads them when it loads. Launch leaves PlayerPrefs
 * alone, so tests that read those keys write them first.
 */
using System;
using System.Linq;
using Soomla.Profile;
using StartApp;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

/// <summary>One test for each job of the game, run through the scenes as the start builds them.</summary>
public class Jobs
{
    // A 5×5 board: player one's row of three, player two's pair and a lone piece of player two.
    static readonly string[] Groups = { "00000", "33301", "00000", "05500", "50000" };

    /// <summary>
    /// Launch must turn audio back on and bring back the bottom banner that the test removed. It
    /// must also play the menu music exactly once and pick the canvas by aspect: 800×480 shows the
    /// landscape canvas.
    /// </summary>
    [Fact]
    public void MainMenuOpens()
    {
        AudioListener.pause = true;
        StartAppWrapper.removeBanner(StartAppWrapper.BannerPosition.BOTTOM);
        Launch();
        Assert.Equal("DorvedorPuzzleMusic", Scenes.Script<MainMenu>().GetComponent<AudioSource>().Played.Single().name);
        Assert.False(AudioListener.pause);
        Assert.True(StartAppWrapper.IsBannerShown(StartAppWrapper.BannerPosition.BOTTOM));
        Assert.True(Scenes.Named["MainMenuCanvasLandscape"].GetComponent<Canvas>().enabled);
        Assert.False(Scenes.Named["MainMenuCanvasPortret"].GetComponent<Canvas>().enabled);

        // Launch sets the Screen size before Commands.Start, so this second launch loads the menu
        // already in portrait.
        Launch(480, 800);
        Assert.False(Scenes.Named["MainMenuCanvasLandscape"].GetComponent<Canvas>().enabled);
        Assert.True(Scenes.Named["MainMenuCanvasPortret"].GetComponent<Canvas>().enabled);
    }

    /// <summary>
    /// Walks the menu panels in the order a player would. After each step it checks both what
    /// opened and what that panel hides.
    /// </summary>
    [Fact]
    public void MenuPanels()
    {
        Launch();
        Do("Help");
        Assert.True(Shown("PanelBaseHelp") && Shown("ButtonExitPanelHelp") && Shown("PanelMask"));
        Assert.False(Shown("ButtonSound") || Shown("ImageLogo"));
        Do("Sound");
        Assert.True(Shown("PanelBaseSound") && Shown("PanelSound") && Shown("ButtonExitPanelSound"));
        Assert.False(Shown("PanelBaseHelp") || Shown("PanelMask") || Shown("ButtonHelp"));
        Do("ExitPanel");
        Assert.True(Shown("ImageLogo") && Shown("ButtonHelp") && Shown("ButtonSound") && Shown("ButtonPlayOption"));
        Assert.False(Shown("PanelBaseSound") || Shown("PanelSound"));
        Do("PlayOptions");
        Assert.True(Shown("PanelMajorMenu"));
        Assert.False(Shown("ImageLogo") || Shown("ButtonPlayOption"));
        Do("ExitPanelPlay");
        Assert.False(Shown("PanelMajorMenu"));
        Assert.True(Shown("ImageLogo") && Shown("ButtonPlayOption"));
        // Closing More games with its own exit goes back to the play menu, not to the logo screen.
        Do("MoreGames", "ExitPanelOnBasePlay");
        Assert.True(Shown("PanelMajorMenu"));
        Assert.False(Shown("PanelMoreGames") || Shown("ButtonExitPanelMoreGames"));
    }

    /// <summary>
    /// The toggle works through the global AudioListener.pause flag, and the disabled icon follows
    /// that flag.
    /// </summary>
    [Fact]
    public void SoundOnOff()
    {
        Launch();
        Do("SoundOnOff");
        Assert.True(AudioListener.pause);
        Assert.True(Shown("ImageSoundDis"));
        Do("SoundOnOff");
        Assert.False(AudioListener.pause);
        Assert.False(Shown("ImageSoundDis"));
    }

    /// <summary>
    /// MoreGames is 1, 2 or 3 for the 5×5, 7×7 and 9×9 frames. Play.Cell adds MoreGames plus one to
    /// a world coordinate, so world 0 maps to index 2, 3 or 4, the centre of each board.
    /// </summary>
    [Fact]
    public void BoardSize()
    {
        Launch();
        // After Launch, More games opens on the 5×5 frame, since Launch sets MoreGames to 1.
        Do("MoreGames");
        Assert.True(Shown("PanelMoreGames") && Shown("ButtonExitPanelMoreGames") && Shown("PanelMGFrame55"));
        Do("MoreGames77");
        Assert.Equal(2, MainMenu.MoreGames);
        Assert.True(Shown("PanelMajorMenu") && Shown("PanelMGFrame77"));
        Assert.False(Shown("PanelMoreGames") || Shown("PanelMGFrame55") || Shown("PanelMGFrame99"));
        Do("MoreGames");
        Assert.True(Shown("PanelMGFrame77"));
        Do("MoreGames99");
        Assert.Equal(3, MainMenu.MoreGames);
        Do("MoreGames55");
        Assert.Equal(1, MainMenu.MoreGames);
        Assert.True(Shown("PanelMGFrame55"));
        Assert.False(Shown("PanelMGFrame99"));
    }

    [Fact]
    public void Difficulty()
    {
        // Builds the 18 names Button5Targets1 to Button10Targets3 (sizes 5 to 10, sets 1 to 3).
        // The asserts can then list exactly which target buttons are visible.
        string[] targets = Enumerable.Range(5, 6).SelectMany(n => Enumerable.Range(1, 3).Select(b => "Button" + n + "Targets" + b)).ToArray();
        Launch();
        Do("MoreGames77", "PlayMedium");
        Assert.Equal("Medium", Text("TextSingleGame"));
        Assert.True(Shown("PanelPlaySingleGame"));
        // Medium on 7×7 offers the 7- and 8-target buttons of set 2. Easy on 9×9 offers the 5- and
        // 6-target buttons of set 3.
        Assert.Equal(new[] { "Button7Targets2", "Button8Targets2" }, targets.Where(Shown).OrderBy(n => n));
        Do("ExitPanelSingleGame", "MoreGames99", "PlayEasy");
        Assert.Equal("Easy", Text("TextSingleGame"));
        Assert.Equal(new[] { "Button5Targets3", "Button6Targets3" }, targets.Where(Shown).OrderBy(n => n));
        // Choosing Difficult and then leaving hides every target button and empties the label.
        Do("PlayDifficult", "ExitPanelSingleGame");
        Assert.DoesNotContain(targets, Shown);
        Assert.Equal("", Text("TextSingleGame"));
        Assert.True(Shown("PanelMajorMenu"));
        Assert.False(Shown("PanelPlaySingleGame"));
    }

    [Fact]
    public void FreePlay()
    {
        // Each Start button loads the scene of the chosen board ("1" for 5×5) and sets its number
        // as the target. Launch runs between the three cases so MoreGames goes back to 1 each
        // time.
        Launch();
        Do("Start7");
        Assert.Equal(("1", 7), (Engine.SceneName, MainMenu.GameOption));
        Launch();
        Do("MoreGames77", "Start10a");
        Assert.Equal(("7x7", 10), (Engine.SceneName, MainMenu.GameOption));
        Launch();
        Do("MoreGames99", "Start28");
        Assert.Equal(("9x9", 28), (Engine.SceneName, MainMenu.GameOption));
    }

    [Fact]
    public void ClassicRun()
    {
        Launch();
        // StartGame first shows a countdown over the menu: 3, 2, 1, one second apart.
        Do("MoreGames77", "StartGame");
        Assert.Equal("3", Text("TextTime1"));
        Assert.False(Shown("PanelMajorMenu"));
        Assert.True(Shown("PanelDorvedorPuzzle"));
        Do("wait 1");
        Assert.Equal("2", Text("TextTime2"));
        Do("wait 1");
        Assert.Equal("1", Text("TextTime1"));
        // After two seconds the scene is still MainMenu; the board loads only when the count runs
        // out.
        Assert.Equal("MainMenu", Engine.SceneName);
        Do("wait 1");
        // On 7×7 the classic run starts at level 5 with a target of 10.
        Assert.Equal(("7x7", 10, 5), (Engine.SceneName, MainMenu.GameOption, MainMenu.ClassicGame));
    }

    [Fact]
    public void BoardSetUp()
    {
        Launch();
        // With a target of 8, eight cells hold 1, 2 or 4. The counts are 2 cells of digit 2, 8 of
        // digit 3, 2 of digit 4 and 8 of digit 5.
        Do("Start8");
        Assert.Equal(8, Cells(1, 2, 4));
        Assert.Equal((2, 8), (Cells(2), Cells(3)));
        Assert.Equal((2, 8), (Cells(4), Cells(5)));
        // The ten tagged pieces per player match the 2 + 8 cells of digits 2 and 3 and of 4 and 5.
        Assert.Equal((10, 10), (Count("player1"), Count("player2")));
        // One Crown clone is made per target, so the count is eight here too.
        Assert.Equal(8, Engine.Objects.Count(go => go.name.StartsWith("Crown") && go.name.EndsWith("(Clone)")));
        Assert.Equal((1, 1), (Count("player1simbol"), Count("player2simbol")));
        Assert.Equal((10, 10), (Count("NeonTag"), Count("Neon2Tag")));
        // The starting scores of 2 each equal the counts of digit 2 and of digit 4.
        Assert.Equal((2, 2), (Score.Player1Score, Score.Player2Score));
        Assert.Equal(3.0f, Camera.main.orthographicSize);
        // During play the bottom banner is gone and an ad is already loaded.
        Assert.False(StartAppWrapper.IsBannerShown(StartAppWrapper.BannerPosition.BOTTOM));
        Assert.True(StartAppWrapper.AdLoaded);

        Launch(480, 800);
        // 9×9 in portrait: the camera size rises to 8, there are 17 targets, and 2 + 32 = 34
        // player-one cells give 34 NeonTag objects.
        Do("MoreGames99", "Start17");
        Assert.Equal(8.0f, Camera.main.orthographicSize);
        Assert.Equal(17, Cells(1, 2, 4));
        Assert.Equal((2, 32), (Cells(2), Cells(3)));
        Assert.Equal(34, Count("NeonTag"));
    }

    [Fact]
    public void GameHud()
    {
        Launch();
        Do("Start6");
        Assert.Equal("0", Text("Moves"));
        // Each target counter reads "score/target", here out of 6.
        Assert.Equal(Score.Player1Score + "/6", Text("Target1"));
        Assert.Equal(Score.Player2Score + "/6", Text("Target2"));
        Do("wait 2");
        // Two seconds of waiting put MyTimer just past 2. The clock shows zero-padded minutes and
        // seconds, "00" and "02.".
        Assert.InRange(SetGame.MyTimer, 2f, 2.1f);
        Assert.StartsWith("02.", Text("TextTimeSecund2"));
        Assert.Equal("00", Text("TextTimeMinut2"));
    }

    [Fact]
    public void SelectAGroup()
    {
        Launch();
        Do("Start10");
        Deal(Groups);
        // World (0,1) is NumberArray[2,3]: row "33301", x = 2, the right end of player one's row.
        // The Neon marks go to the two cells ahead of it (digits 0 and 1). The Neon2 marks go to
        // the group's other two pieces.
        Do("click 0 1");
        Assert.Equal(new[] { "0,1" }, At("Chip"));
        Assert.Equal(new[] { "1,1", "2,1" }, At("Neon"));
        Assert.Equal(new[] { "-1,1", "-2,1" }, At("Neon2"));
        Assert.True(BehaviourScript.ChipTest);

        // World (-2,-2) is NumberArray[0,0], the lone 5. Clicking it is refused with the error
        // panel and sound, and the earlier selection is cleared.
        Do("click -2 -2");
        Assert.Empty(At("Chip"));
        Assert.Empty(At("Neon"));
        Assert.True(Shown("PanelGameOptionError1") && Shown("PanelGameOptionError2"));
        Assert.Equal("YOU CAN'T MOVE A SINGLE BUTTON OR BUTTONS FROM THE MIDDLE OF A GROUP!", Text("TextGameOptionsError1"));
        Assert.Equal("Error", Scenes.Script<Error1>().GetComponent<AudioSource>().Played.Single().name);
        // The error panel stays up for nine seconds: it is still shown at 8.5 s and gone by 9 s.
        Do("wait 8.5");
        Assert.True(Shown("PanelGameOptionError1"));
        Do("wait 0.5");
        Assert.False(Shown("PanelGameOptionError1") || Shown("PanelGameOptionError2"));
    }

    [Fact]
    public void Move()
    {
        Launch();
        Do("Start10");
        Deal(Groups);
        // Clicking the selected end and then (2,1) slides the row two cells right. "33301" becomes
        // "00332", so the landing cell's 1 now reads 2.
        Do("click 0 1", "click 2 1");
        Assert.Equal(new[] { "00000", "00332", "00000", "05500", "50000" }, Rows());
        // The filter drops the tagged entry at y 80, which leaves only the three moved pieces.
        Assert.Equal(new[] { "0,1", "1,1", "2,1" }, At("player1").Where(c => !c.EndsWith(",80")));
        Assert.Empty(At("Chip"));
        Assert.Empty(At("Neon"));
        Assert.Equal("1", Text("Moves"));
        // After one move the undo string holds 50 characters, twice the 25 cells of the board.
        Assert.Equal(2 * 25, Score.StringBackList.Length);
        // Player one's score drops from 2 (set up at the deal) to 1 after this move. The move also
        // plays the "Moves" clip.
        Assert.Equal((1, 0), (Score.Player1Score, Score.Player2Score));
        Assert.Equal("Moves", Scenes.Script<Score>().GetComponent<AudioSource>().Played.Last().name);
    }

    [Fact]
    public void Back()
    {
        Launch();
        Do("Start10");
        Deal(Groups);
        // Player one moves right as in Move. Then player two's pair moves one cell right: (0,-1)
        // is its right end in "05500", and it lands on (1,-1).
        Do("click 0 1", "click 2 1", "click 0 -1", "click 1 -1");
        Assert.Equal(new[] { "00000", "00332", "00000", "00550", "50000" }, Rows());
        // Each Back undoes the last move and restores that side's pieces and score.
        Do("Back");
        Assert.Equal(new[] { "00000", "00332", "00000", "05500", "50000" }, Rows());
        Assert.Equal(new[] { "-1,-1", "-2,-2", "0,-1" }, At("player2").Where(c => !c.EndsWith(",81")));
        Assert.Equal(1, Score.Player1Score);
        Do("Back");
        Assert.Equal(Groups, Rows());
        Assert.Equal(0, Score.Player1Score);
        // A third Back, with nothing left to undo, changes nothing. The move count stays 2, so
        // undoing does not lower it.
        Do("Back");
        Assert.Equal(Groups, Rows());
        Assert.Equal(2, SetGame.Moves);
    }

    [Fact]
    public void PauseAndResume()
    {
        Launch();
        Do("Start10");
        Deal(Groups);
        // Pausing shows only the resume button and the pause panel, and shows a top banner.
        Do("click 0 1", "click 2 1", "Pause");
        float paused = SetGame.MyTimer;
        Assert.True(Shown("PanelPause") && Shown("ButtonPlay2"));
        Assert.False(Shown("ButtonPlay1") || Shown("ButtonPause2") || Shown("ButtonBack2") || Shown("ButtonExit2") || Shown("TextTargets11"));
        Assert.True(StartAppWrapper.IsBannerShown(StartAppWrapper.BannerPosition.TOP));
        // While paused the clock stands still, and both clicks and Back are ignored.
        Do("wait 1", "click 0 -1", "Back");
        Assert.Equal(paused, SetGame.MyTimer);
        Assert.Empty(At("Chip"));
        Assert.Equal("00332", Rows()[1]);

        // Resuming puts back the game buttons and targets text, and removes the top banner.
        Do("Play");
        Assert.False(Shown("PanelPause") || Shown("ButtonPlay2"));
        Assert.True(Shown("ButtonPause2") && Shown("ButtonBack2") && Shown("ButtonSound2") && Shown("TextTargets11"));
        Assert.False(Shown("ButtonSoundOff2") || Shown("ButtonPause1"));
        Assert.False(StartAppWrapper.IsBannerShown(StartAppWrapper.BannerPosition.TOP));
        Do("wait 1", "click 0 -1");
        // The clock runs again and clicks select again.
        Assert.True(SetGame.MyTimer > paused + 0.9f);
        Assert.Equal(new[] { "0,-1" }, At("Chip"));
    }

    [Fact]
    public void Rotation()
    {
        Launch();
        // A 7×7 game in landscape shows the "2" set of controls with a camera size of 4.
        Do("MoreGames77", "Start12");
        Assert.True(Scenes.Named["Menu1OriLand"].GetComponent<Canvas>().enabled);
        Assert.True(Shown("ButtonBack2") && Shown("TextMoves2"));
        Assert.False(Shown("ButtonBack1") || Shown("TextMoves1"));
        Assert.Equal(4.0f, Camera.main.orthographicSize);
        // Turning the screen mid-game swaps canvases and control sets. It sets the camera size to
        // 6.4 and moves the player symbols.
        Do("screen 480 800");
        Assert.True(Scenes.Named["Menu1OriPort"].GetComponent<Canvas>().enabled);
        Assert.False(Scenes.Named["Menu1OriLand"].GetComponent<Canvas>().enabled);
        Assert.True(Shown("ButtonBack1") && Shown("TextMoves1"));
        Assert.False(Shown("ButtonBack2") || Shown("TextMoves2"));
        Assert.Equal(6.4f, Camera.main.orthographicSize);
        Vector3 symbol = GameObject.FindWithTag("player1simbol").transform.position;
        Assert.Equal((3.13f, 3.85f), (symbol.x, symbol.y));
        // The rotation moves the player symbols rather than adding more: there is still one of
        // each.
        Assert.Equal((1, 1), (Count("player1simbol"), Count("player2simbol")));
        Do("screen 800 480");
        Assert.True(Shown("ButtonBack2"));
        Assert.False(Scenes.Named["Menu1OriPort"].GetComponent<Canvas>().enabled);
        // Turning back to landscape puts player one's symbol at x = -4.2.
        Assert.Equal(-4.2f, GameObject.FindWithTag("player1simbol").transform.position.x);
    }

    [Fact]
    public void LevelEnd()
    {
        Launch();
        Do("Start5", "wait 1");
        // (-1,0) is the right end of the pair in "33001". Moving it to (2,0), the cell holding 1,
        // reaches the target of 5.
        Deal("22220", "00000", "33001", "00000", "00000");
        Do("click -1 0", "click 2 0");
        float won = SetGame.MyTimer;
        // The win makes one Win clone per target, five here.
        Assert.Equal(5, Engine.Objects.Count(go => go.name == "Win(Clone)"));
        Assert.True(Shown("PanelClassic1") && Shown("TextScore1") && Shown("ButtonHighScore1"));
        Assert.False(Shown("ButtonNextLevel1") || Shown("ButtonBack2") || Shown("ButtonPause2"));
        // WinScore is the clock at the win. The shown score is that time times 100, truncated to
        // an int.
        Assert.Equal(won, Score.WinScore);
        Assert.Equal("" + (int)(won * 100), Text("TextScore1"));
        // After the win the clock stays frozen and clicks select nothing.
        Do("wait 1", "click 0 2");
        Assert.Equal(won, SetGame.MyTimer);
        Assert.Empty(At("Chip"));

        Do("Link");
        Assert.Equal("http://studio.example/", Application.LastURL);
        int ads = StartAppWrapper.AdsShown;
        // The free-play high score loads GameOverMenu without showing an ad, unlike the end of a
        // classic run.
        Do("HighScore");
        Assert.Equal("GameOverMenu", Engine.SceneName);
        Assert.Equal("Your score is " + (int)(won * 100), Text("TextYourScore"));
        Assert.Equal(ads, StartAppWrapper.AdsShown);
        Assert.Equal(31, MainMenu.Koef);
    }

    [Fact]
    public void HighScoreTable()
    {
        // Seeds the table this mode reads, keys 70 to 74, with 1000, 2000, 3000 and two zeros.
        for (int i = 70; i < 75; i++) PlayerPrefs.SetInt("highscorePos" + i, new[] { 1000, 2000, 3000, 0, 0 }[i - 70]);
        for (int i = 70; i < 75; i++) PlayerPrefs.SetString("highscoreName" + i, "P" + i);
        Launch();
        MainMenu.GameOption = 7;
        Score.WinScore = 15.5f;
        // The scene reads GameOption and WinScore on load, so both are set before Commands.Load.
        Commands.Load("GameOverMenu");
        Assert.Equal("Your score is 1550", Text("TextYourScore"));
        Assert.Equal("7 targets game high score", Text("TextOption"));
        // 15.5 × 100 = 1550 goes into second place. The zero entries show as empty, and the names
        // shift down with their scores.
        Assert.Equal(new[] { "1000", "1550", "2000", "3000", "" }, Enumerable.Range(1, 5).Select(n => Text("TextScore" + n)));
        Assert.Equal(new[] { "P70", "", "P71", "P72", "" }, Enumerable.Range(1, 5).Select(n => Text("TextName" + n)));
        // The new entry has no name yet, so only its row gets an input field.
        Assert.True(Shown("InputFieldName2"));
        Assert.False(Shown("InputFieldName1") || Shown("InputFieldName3"));
        // Typing stores the name at key 71, the table's base 70 plus position one.
        Do("type Ann");
        Assert.Equal("Ann", PlayerPrefs.GetString("highscoreName71"));
        Assert.True(Shown("ButtonLocal") && Shown("ButtonGlobal"));

        // On the 9×9 board the Local and Global buttons are hidden.
        MainMenu.MoreGames = 3;
        Commands.Load("GameOverMenu");
        Assert.False(Shown("ButtonLocal") || Shown("ButtonGlobal"));

        // A mode with key base 0 and a score that wins no place: the top name stays.
        for (int i = 0; i < 5; i++) PlayerPrefs.SetInt("highscorePos" + i, 100 + i);
        PlayerPrefs.SetString("highscoreName0", "Top");
        // This is a classic-run setting, so the table switches to that mode's keys.
        MainMenu.ClassicGame = 5;
        Commands.Load("GameOverMenu");
        Assert.Equal("Top", PlayerPrefs.GetString("highscoreName0"));
        Assert.False(Shown("InputFieldName1"));
    }

    [Fact]
    public void GameOverMenuButtons()
    {
        Launch();
        Commands.Load("GameOverMenu");
        // Each button of the game-over menu leads to its own scene; the scene is reloaded before
        // each test.
        Do("MusicButton");
        Assert.True(Shown("PanelMusic"));
        Do("LocalButton");
        Assert.Equal("FacebookScene", Engine.SceneName);
        Commands.Load("GameOverMenu");
        Do("GlobalButton");
        Assert.Equal("GooglePlayScene", Engine.SceneName);
        Commands.Load("GameOverMenu");
        Do("ExitButton");
        Assert.Equal("Exit", Engine.SceneName);

        Commands.Load("GameOverMenu");
        (SetGame.Moves, SetGame.MyTimer, MainMenu.ClassicGame, Score.StringBackList) = (9, 50f, 10, "0123");
        // New game resets the move count, the level back to 4 and the undo string.
        Do("NewGameButton");
        Assert.Equal(("MainMenu", 0, 4, ""), (Engine.SceneName, SetGame.Moves, MainMenu.ClassicGame, Score.StringBackList));

        MainMenu.MoreGames = 3;
        (MainMenu.ClassicGame, MainMenu.GameOption) = (10, 34);
        Commands.Load("GameOverMenu");
        // Retry on 9×9 from level 10 with target 34 restarts the run at level 5 with target 11 and
        // deals 11 target cells.
        Do("RetryButton");
        Assert.Equal(("9x9", 5, 11), (Engine.SceneName, MainMenu.ClassicGame, MainMenu.GameOption));
        Assert.Equal(11, Cells(1, 2, 4));
    }

    [Fact]
    public void FacebookScreen()
    {
        Launch();
        Commands.Load("FacebookScene");
        Assert.Contains("Log in", GUILayout.Drawn);
        int posts = SoomlaProfile.Posts.Count;
        // Before logging in, Update Status posts nothing.
        Do("gui Update Status");
        Assert.Equal(posts, SoomlaProfile.Posts.Count);
        // Once logged in, a status and a screenshot each add one post, in that order.
        Do("gui Log in", "gui Update Status", "gui Upload Screenshot");
        Assert.True(SoomlaProfile.IsLoggedIn(Provider.FACEBOOK));
        Assert.Contains("Log out", GUILayout.Drawn);
        Assert.Equal(posts + 2, SoomlaProfile.Posts.Count);
        Assert.StartsWith("status: ", SoomlaProfile.Posts[posts]);
        Assert.StartsWith("screenshot of FacebookScene", SoomlaProfile.Posts[posts + 1]);
        Do("gui Log out");
        Assert.False(SoomlaProfile.IsLoggedIn(Provider.FACEBOOK));

        // Retry starts a classic run on 5×5 at level 5 with target 5, whatever level was set
        // before.
        MainMenu.ClassicGame = 10;
        Do("gui Retry");
        Assert.Equal(("1", 5, 5), (Engine.SceneName, MainMenu.ClassicGame, MainMenu.GameOption));
        Commands.Load("FacebookScene");
        Do("gui New game");
        Assert.Equal(("MainMenu", 4), (Engine.SceneName, MainMenu.ClassicGame));
        Commands.Load("FacebookScene");
        Do("gui Exit");
        Assert.Equal("Exit", Engine.SceneName);
    }

    [Fact]
    public void PlayGamesScreen()
    {
        Launch();
        (MainMenu.ClassicGame, MainMenu.GameOption, Score.WinScore) = (10, 10, 20.5f);
        StartAppWrapper.addBanner(StartAppWrapper.BannerType.AUTOMATIC, StartAppWrapper.BannerPosition.BOTTOM);
        Commands.Load("GooglePlayScene");
        // The Play Games scene hides the bottom banner that was added just before it loaded.
        Assert.False(StartAppWrapper.IsBannerShown(StartAppWrapper.BannerPosition.BOTTOM));
        Do("gui Log in Google Play Games");
        Assert.True(GooglePlayServicesBinding.SignedIn);
        Assert.Contains("Sign out", GUILayout.Drawn);
        // If the achievement has no steps yet, TryGetValue leaves steps at 0.
        GooglePlayServicesBinding.AchievementSteps.TryGetValue("YOUR_ACHIEVEMENT_ID_3", out int steps);
        // Two presses of Achievments add only one step.
        Do("gui Achievments", "gui Achievments");
        Assert.Equal(steps + 1, GooglePlayServicesBinding.AchievementSteps["YOUR_ACHIEVEMENT_ID_3"]);
        Do("gui Submit your Score", "gui All Leaderboards");
        // The submitted score is WinScore × 100: 20.5 gives 2050.
        Assert.Equal(2050, GooglePlayServicesBinding.Leaderboards["YOUR_LEADERBOARD_ID_PUZZLE"].Last());
        // NameEdit takes the system user name.
        Assert.Equal(Environment.UserName, MainMenu.NameEdit);
        Do("gui Sign out");
        Assert.False(GooglePlayServicesBinding.SignedIn);

        Do("gui Retry");
        // Retry also clears Achiev.
        Assert.Equal(("1", 5, 5, false), (Engine.SceneName, MainMenu.ClassicGame, MainMenu.GameOption, MainMenu.Achiev));
        Commands.Load("GooglePlayScene");
        Do("gui New game");
        Assert.Equal("MainMenu", Engine.SceneName);
        Commands.Load("GooglePlayScene");
        Do("gui Exit");
        Assert.Equal("Exit", Engine.SceneName);
    }

    [Fact]
    public void ExitScreen()
    {
        Launch();
        // The scene raises PrefAsk on each load, so 6 becomes 7, and the review panel is asked for
        // on that visit.
        PlayerPrefs.SetInt("PrefAsk", 6);
        PlayerPrefs.SetString("PrefIfYes", "No");
        Commands.Load("Exit");
        Assert.True(StartAppWrapper.IsBannerShown(StartAppWrapper.BannerPosition.TOP));
        Assert.False(StartAppWrapper.IsBannerShown(StartAppWrapper.BannerPosition.BOTTOM));
        Assert.Equal(7, PlayerPrefs.GetInt("PrefAsk"));
        Assert.True(Shown("PanelReview"));
        Do("Later");
        Assert.False(Shown("PanelReview"));
        // Rate sets PrefIfYes to "Yes" and opens the store page.
        Do("Rate");
        Assert.Equal("Yes", PlayerPrefs.GetString("PrefIfYes"));
        Assert.Equal("https://play.google.com/store/apps/details?id=com.example.boardpuzzle", Application.LastURL);
        // At 17 the load makes 18, which is an asking visit. The panel stays hidden because the
        // game has been rated.
        PlayerPrefs.SetInt("PrefAsk", 17);
        Commands.Load("Exit");
        Assert.False(Shown("PanelReview"));

        Do("NewGame");
        Assert.Equal("MainMenu", Engine.SceneName);
        // New game leaves the exit screen, and its top banner goes with it.
        Assert.False(StartAppWrapper.IsBannerShown(StartAppWrapper.BannerPosition.TOP));

        Commands.Load("Exit");
        GooglePlayServicesBinding.signIn();
        // Exit signs out of Play Games at once, but quitting waits half a second.
        Do("Exit1");
        Assert.False(GooglePlayServicesBinding.SignedIn);
        Assert.False(Engine.QuitRequested);
        Do("wait 0.5");
        Assert.True(Engine.QuitRequested);
    }
}
