/*
 * Drives the menu screen by switching fixed sets of panels and buttons on or off. Several methods
 * read or write the static MainMenu.MoreGames (1, 2 or 3) to pick the frame, difficulty buttons,
 * option value and scene. A StartN method sets MainMenu.GameOption and loads a scene at once.
 * StartGame instead sets GameOption and ClassicGame and arms a countdown, which FixedUpdate runs
 * down before calling OpenGame. MoreGames values outside 1 to 3 match no branch, so nothing is
 * shown or loaded for them.
 */
using UnityEngine;
using UnityEngine.UI;

public class ClassicGameScript : MonoBehaviour
{

    /// <summary>
    /// Help, Sound, ExitPanel, ExitPanelPlay and PlayOptions each set most of these objects, so a
    /// new panel added here needs a line in each of them to end up in the right state.
    /// </summary>
    public GameObject PanelBaseHelp,
    ButtonExitPanelHelp,
    PanelBaseSound,
    ButtonExitPanelSound,
    ImageLogo,
    TextZR,
    ButtonHelp,
    ButtonSound,
    ButtonPlayOption,
    PanelMajorMenu,
    PanelMask,
    PanelSound,
    PanelMoreGames,
    ButtonExitPanelMoreGames,

    PanelPlaySingleGame;

    /// <summary>
    /// TextSingleGame shows the chosen difficulty and is emptied on exit; TextTime1 and TextTime2
    /// are written together with the same countdown value.
    /// </summary>
    public Text TextSingleGame,
    TextTime1,
    TextTime2;

    /// <summary>
    /// StartGame sets this to begin the countdown in FixedUpdate; while it is false the timer is
    /// left alone.
    /// </summary>
    public bool info0 = false;
    /// <summary>
    /// Seconds left before OpenGame is called; StartGame sets it and FixedUpdate lowers it on each
    /// fixed step.
    /// </summary>
    public float myErrorTimer0;

    /// <summary>
    /// The suffix 1, 2 or 3 is the MoreGames value these buttons belong to, and the numbers pair by
    /// difficulty: 5 and 6 for Easy, 7 and 8 for Medium, 9 and 10 for Difficult.
    /// </summary>
    public GameObject
    PanelDorvedorPuzzle,

    PanelMGFrame55,
    PanelMGFrame77,
    PanelMGFrame99,

    Button5Targets1,
    Button6Targets1,
    Button7Targets1,
    Button8Targets1,
    Button9Targets1,
    Button10Targets1,

    Button5Targets2,
    Button6Targets2,
    Button7Targets2,
    Button8Targets2,
    Button9Targets2,
    Button10Targets2,

    Button5Targets3,
    Button6Targets3,
    Button7Targets3,
    Button8Targets3,
    Button9Targets3,
    Button10Targets3;

    /// <summary>
    /// Opens the more-games panel with only the frame for the current MoreGames shown; for any
    /// other value the three frames keep their previous state.
    /// </summary>
    public void MoreGames()
    {

        ButtonExitPanelMoreGames.gameObject.SetActive(true);

        PanelMask.gameObject.SetActive(false);
        PanelSound.gameObject.SetActive(false);
        PanelMoreGames.gameObject.SetActive(true);

        if (MainMenu.MoreGames == 1)
        {
            PanelMGFrame55.gameObject.SetActive(true);
            PanelMGFrame77.gameObject.SetActive(false);
            PanelMGFrame99.gameObject.SetActive(false); 
        }
        if (MainMenu.MoreGames == 2)
        {
            PanelMGFrame55.gameObject.SetActive(false);
            PanelMGFrame77.gameObject.SetActive(true);
            PanelMGFrame99.gameObject.SetActive(false);
        }
        if (MainMenu.MoreGames == 3)
        {
            PanelMGFrame55.gameObject.SetActive(false);
            PanelMGFrame77.gameObject.SetActive(false);
            PanelMGFrame99.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Choosing 1 later sends OpenGame to scene "1", StartGame to GameOption 5 and Menu1Camera to
    /// size 3.0 or 4.8, then returns to the major menu.
    /// </summary>
    public void MoreGames55()
    {
        MainMenu.MoreGames = 1;
        PanelMGFrame55.gameObject.SetActive(true);
        PanelMGFrame77.gameObject.SetActive(false);
        PanelMGFrame99.gameObject.SetActive(false);

        PanelMajorMenu.gameObject.SetActive(true);
        PanelMoreGames.gameObject.SetActive(false);

    }

    /// <summary>
    /// Same as MoreGames55 for value 2, which means scene "7x7" and GameOption 10.
    /// </summary>
    public void MoreGames77()
    {
        MainMenu.MoreGames = 2;
        PanelMGFrame55.gameObject.SetActive(false);
        PanelMGFrame77.gameObject.SetActive(true);
        PanelMGFrame99.gameObject.SetActive(false);

        PanelMajorMenu.gameObject.SetActive(true);
        PanelMoreGames.gameObject.SetActive(false);

    }

    /// <summary>
    /// Value 3 means scene "9x9" and GameOption 11.
    /// </summary>
    public void MoreGames99()
    {
        MainMenu.MoreGames = 3;
        PanelMGFrame55.gameObject.SetActive(false);
        PanelMGFrame77.gameObject.SetActive(false);
        PanelMGFrame99.gameObject.SetActive(true);

        PanelMajorMenu.gameObject.SetActive(true);
        PanelMoreGames.gameObject.SetActive(false);

    }

    /// <summary>
    /// Hides the main menu items and the sound panel and shows help behind PanelMask; ButtonHelp
    /// itself is not touched.
    /// </summary>
    public void Help()
    {
        PanelMajorMenu.gameObject.SetActive(false);
        ImageLogo.gameObject.SetActive(false);
        TextZR.gameObject.SetActive(false);
        ButtonSound.gameObject.SetActive(false);
        ButtonPlayOption.gameObject.SetActive(false);
        PanelBaseSound.gameObject.SetActive(false);
        ButtonExitPanelSound.gameObject.SetActive(false);

        PanelBaseHelp.gameObject.SetActive(true);
        ButtonExitPanelHelp.gameObject.SetActive(true);
        PanelMask.gameObject.SetActive(true);
        PanelSound.gameObject.SetActive(false);

        PanelMoreGames.gameObject.SetActive(false);
    }

    /// <summary>
    /// Shows the sound panel with PanelMask off and help hidden; ButtonSound is left as it was.
    /// </summary>
    public void Sound()
    {
        PanelMajorMenu.gameObject.SetActive(false);
        ImageLogo.gameObject.SetActive(false);
        TextZR.gameObject.SetActive(false);
        ButtonHelp.gameObject.SetActive(false);
        ButtonPlayOption.gameObject.SetActive(false);

        PanelBaseSound.gameObject.SetActive(true);
        ButtonExitPanelSound.gameObject.SetActive(true);
        PanelBaseHelp.gameObject.SetActive(false);
        ButtonExitPanelHelp.gameObject.SetActive(false);
        PanelMask.gameObject.SetActive(false);
        PanelSound.gameObject.SetActive(true);

        PanelMoreGames.gameObject.SetActive(false);
    }

    /// <summary>
    /// Restores the title view: logo, title text and the three main buttons on, every overlay off.
    /// PanelMajorMenu keeps whatever state it has.
    /// </summary>
    public void ExitPanel()
    {
        ImageLogo.gameObject.SetActive(true);
        TextZR.gameObject.SetActive(true);
        ButtonHelp.gameObject.SetActive(true);
        ButtonSound.gameObject.SetActive(true);
        ButtonPlayOption.gameObject.SetActive(true);
        PanelBaseSound.gameObject.SetActive(false);
        ButtonExitPanelSound.gameObject.SetActive(false);

        PanelBaseHelp.gameObject.SetActive(false);
        ButtonExitPanelHelp.gameObject.SetActive(false);
        PanelMask.gameObject.SetActive(false);
        PanelSound.gameObject.SetActive(false);

        PanelMoreGames.gameObject.SetActive(false);
    }

    /// <summary>
    /// Same as ExitPanel, but it also hides PanelMajorMenu when going back from the play options.
    /// </summary>
    public void ExitPanelPlay()
    {
        PanelMajorMenu.gameObject.SetActive(false);
        ImageLogo.gameObject.SetActive(true);
        TextZR.gameObject.SetActive(true);
        ButtonHelp.gameObject.SetActive(true); 
        ButtonSound.gameObject.SetActive(true);
        ButtonPlayOption.gameObject.SetActive(true);
        PanelBaseSound.gameObject.SetActive(false);
        ButtonExitPanelSound.gameObject.SetActive(false);

        PanelBaseHelp.gameObject.SetActive(false);
        ButtonExitPanelHelp.gameObject.SetActive(false);
        PanelMask.gameObject.SetActive(false);
        PanelSound.gameObject.SetActive(false);

        PanelMoreGames.gameObject.SetActive(false);
    }

    /// <summary>
    /// Closes the more-games panel and hides the exit button that MoreGames turned on.
    /// </summary>
    public void ExitPanelOnBasePlay()
    {
        PanelMajorMenu.gameObject.SetActive(true);

        PanelMoreGames.gameObject.SetActive(false);
        ButtonExitPanelMoreGames.gameObject.SetActive(false);

    }

    /// <summary>
    /// Shows the major menu alone, hiding the title items and every overlay that Help, Sound or
    /// MoreGames can open.
    /// </summary>
    public void PlayOptions()
    {
        PanelMajorMenu.gameObject.SetActive(true);
        ImageLogo.gameObject.SetActive(false);
        TextZR.gameObject.SetActive(false);
        ButtonHelp.gameObject.SetActive(false);
        ButtonSound.gameObject.SetActive(false);
        ButtonPlayOption.gameObject.SetActive(false);
        PanelBaseSound.gameObject.SetActive(false);
        ButtonExitPanelSound.gameObject.SetActive(false);
        PanelBaseHelp.gameObject.SetActive(false);
        ButtonExitPanelHelp.gameObject.SetActive(false);
        PanelMask.gameObject.SetActive(false);
        PanelSound.gameObject.SetActive(false);

        PanelMoreGames.gameObject.SetActive(false);
    }

    /// <summary>
    /// Shows the single-game panel labelled "Easy" with buttons 5 and 6 for the current MoreGames;
    /// for example, MoreGames 2 shows Button5Targets2 and Button6Targets2. Buttons are only
    /// switched on here, and ExitPanelSingleGame is what turns them off again.
    /// </summary>
    public void PlayEasy()
    {
        PanelMajorMenu.gameObject.SetActive(false);
        PanelPlaySingleGame.gameObject.SetActive(true);

        TextSingleGame.text = "Easy";

        if (MainMenu.MoreGames == 1)
        {
            Button5Targets1.gameObject.SetActive(true);
            Button6Targets1.gameObject.SetActive(true);
        }
        if (MainMenu.MoreGames == 2)
        {
            Button5Targets2.gameObject.SetActive(true);
            Button6Targets2.gameObject.SetActive(true);
        }
        if (MainMenu.MoreGames == 3)
        {
            Button5Targets3.gameObject.SetActive(true);
            Button6Targets3.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Works like PlayEasy, using buttons 7 and 8 and the label "Medium".
    /// </summary>
    public void PlayMedium()
    {
        PanelMajorMenu.gameObject.SetActive(false);
        PanelPlaySingleGame.gameObject.SetActive(true);

        TextSingleGame.text = "Medium";

        if (MainMenu.MoreGames == 1)
        {
            Button7Targets1.gameObject.SetActive(true); 
            Button8Targets1.gameObject.SetActive(true);
        }
        if (MainMenu.MoreGames == 2)
        {
            Button7Targets2.gameObject.SetActive(true);
            Button8Targets2.gameObject.SetActive(true);
        }
        if (MainMenu.MoreGames == 3)
        {
            Button7Targets3.gameObject.SetActive(true);
            Button8Targets3.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Works like PlayEasy, using buttons 9 and 10 and the label "Difficult".
    /// </summary>
    public void PlayDifficult()
    {
        PanelMajorMenu.gameObject.SetActive(false);
        PanelPlaySingleGame.gameObject.SetActive(true);

        TextSingleGame.text = "Difficult";

        if (MainMenu.MoreGames == 1)
        {
            Button9Targets1.gameObject.SetActive(true);
            Button10Targets1.gameObject.SetActive(true);
        }
        if (MainMenu.MoreGames == 2)
        {
            Button9Targets2.gameObject.SetActive(true);
            Button10Targets2.gameObject.SetActive(true);
        }
        if (MainMenu.MoreGames == 3)
        {
            Button9Targets3.gameObject.SetActive(true);
            Button10Targets3.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Turns off all eighteen difficulty buttons whatever MoreGames holds, so buttons shown under
    /// an earlier value are cleared as well.
    /// </summary>
    public void ExitPanelSingleGame()
    {
        PanelMajorMenu.gameObject.SetActive(true);
        PanelPlaySingleGame.gameObject.SetActive(false);

        Button5Targets1.gameObject.SetActive(false);
        Button6Targets1.gameObject.SetActive(false);
        Button7Targets1.gameObject.SetActive(false);
        Button8Targets1.gameObject.SetActive(false);
        Button9Targets1.gameObject.SetActive(false);
        Button10Targets1.gameObject.SetActive(false);

        Button5Targets2.gameObject.SetActive(false);
        Button6Targets2.gameObject.SetActive(false);
        Button7Targets2.gameObject.SetActive(false);
        Button8Targets2.gameObject.SetActive(false);
        Button9Targets2.gameObject.SetActive(false);
        Button10Targets2.gameObject.SetActive(false);

        Button5Targets3.gameObject.SetActive(false);
        Button6Targets3.gameObject.SetActive(false);
        Button7Targets3.gameObject.SetActive(false);
        Button8Targets3.gameObject.SetActive(false);
        Button9Targets3.gameObject.SetActive(false);
        Button10Targets3.gameObject.SetActive(false);

        TextSingleGame.text = string.Empty;
    }

    /// <summary>
    /// Hides the menu, shows the puzzle panel, arms the countdown and sets GameOption from
    /// MoreGames (1 to 5, 2 to 10, 3 to 11) with ClassicGame 5. For other MoreGames values the
    /// options are unchanged and OpenGame later loads nothing.
    /// </summary>
    public void StartGame()
    {
        PanelMajorMenu.gameObject.SetActive(false);
        PanelDorvedorPuzzle.gameObject.SetActive(true);
        // Starting at 3.49 makes the whole-number display read 3 first; the load happens once the
        // value falls below 0.49, about three seconds later.
        myErrorTimer0 = 3.49F;
        info0 = true;

        if (MainMenu.MoreGames == 1)
        {
            MainMenu.GameOption = 5;
            MainMenu.ClassicGame = 5;
        }
        if (MainMenu.MoreGames == 2)
        {
            MainMenu.GameOption = 10;
            MainMenu.ClassicGame = 5;
        }
        if (MainMenu.MoreGames == 3)
        {
            MainMenu.GameOption = 11;
            MainMenu.ClassicGame = 5;
        }
        
    }

    /// <summary>
    /// Each StartN method stores its number in the static GameOption, so the value is still there
    /// after the scene change, and loads at once without a countdown.
    /// </summary>
    public void Start5()
    {
        MainMenu.GameOption = 5;
        OpenGame();
    }

    public void Start6()
    {
        MainMenu.GameOption = 6;
        OpenGame();
    }

    public void Start7()
    {
        MainMenu.GameOption = 7;
        OpenGame();
    }

    public void Start8()
    {
        MainMenu.GameOption = 8;
        OpenGame();
    }

    public void Start9()
    {
        MainMenu.GameOption = 9;
        OpenGame();
    }

    public void Start10()
    {
        MainMenu.GameOption = 10;
        OpenGame();
    }

    public void Start10a()
    {
        MainMenu.GameOption = 10;
        OpenGame();
    }

    public void Start12()
    {
        MainMenu.GameOption = 12;
        OpenGame();
    }

    public void Start14()
    {
        MainMenu.GameOption = 14;
        OpenGame();
    }

    public void Start16()
    {
        MainMenu.GameOption = 16;
        OpenGame();
    }

    public void Start18()
    {
        MainMenu.GameOption = 18;
        OpenGame();
    }

    public void Start20()
    {
        MainMenu.GameOption = 20;
        OpenGame();
    }

    public void Start11()
    {
        MainMenu.GameOption = 11;
        OpenGame();
    }

    public void Start13()
    {
        MainMenu.GameOption = 13;
        OpenGame();
    }

    public void Start17()
    {
        MainMenu.GameOption = 17;
        OpenGame();
    }

    public void Start22()
    {
        MainMenu.GameOption = 22;
        OpenGame();
    }

    public void Start28()
    {
        MainMenu.GameOption = 28;
        OpenGame();
    }

    public void Start34()
    {
        MainMenu.GameOption = 34;
        OpenGame();
    }

   
    /// <summary>
    /// Maps MoreGames to a scene name: 1 to "1", 2 to "7x7" and 3 to "9x9", with no load for any
    /// other value. Loading by name needs that scene in the build settings.
    /// </summary>
    public void OpenGame()
    {
        if (MainMenu.MoreGames == 1)  Application.LoadLevel("1");
        if (MainMenu.MoreGames == 2)  Application.LoadLevel("7x7");
         if (MainMenu.MoreGames == 3)  Application.LoadLevel("9x9");
    }

    /// <summary>
    /// Inside FixedUpdate, Time.deltaTime reads as the fixed step length.
    /// </summary>
    void FixedUpdate()
    {

        if (info0)
        {
            myErrorTimer0 -= Time.deltaTime;
            // With a 0.02 s step, 3.49 drops below 0.49 after about 151 steps (roughly 3.02 s) and
            // OpenGame runs. Until then both texts show the value rounded to a whole number.
            if (myErrorTimer0 < 0.49F)
            { OpenGame(); }
            else { TextTime1.text = string.Empty + myErrorTimer0.ToString("0"); 
            TextTime2.text = string.Empty + myErrorTimer0.ToString("0"); }
        }

    }






}
