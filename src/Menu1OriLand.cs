/*
 * Applies the landscape HUD layout. Awake hides the canvas. On a fixed step where the screen is
 * wider than tall and SetGame.OrientationChange reads "Landscape", it shows the canvas, hides the
 * 1-suffixed and portrait backdrop objects and shows the 2-suffixed ones. It then rebuilds both
 * player symbols from Drawing.Player1 and Drawing.Player2, with positions and scale set by
 * MoreGames. PanelClassic1 and the pause state then hide some of the buttons just shown.
 */
using UnityEngine;


public class Menu1OriLand : MonoBehaviour
{
    Canvas CanvasLandscape;

    /// <summary>
    /// When this layout is applied, the objects ending in 1 and the Port backdrops are hidden, and
    /// those ending in 2 and the Land backdrops are shown.
    /// </summary>
    public GameObject
    UnderBackgrPort031,
    UnderBackgrPort032,
    UnderBackgrLand,
    UnderBackgrLand2,
    Logo,
    UnderBckgrndL,
    UnderBckgrndP,
    TextTimeSecond2,
    TextTimeMinut2,
    TextTimeHour2,
    TextTime2p1,
    TextTime2p2,
    TextTimeLabel2,
    TextMoves2,
    TextMovesLabel2,
    ButtonBack2,
    ButtonPause2,
    ButtonExit2,
    ButtonSound2,
    ButtonSoundOff2,
    ButtonPlay2,

    PanelClassic1,
    TextTimeSecond1,
    TextTimeMinut1,
    TextTimeHour1,
    TextTime1p1,
    TextTime1p2,
    TextTimeLabel1,
    TextMoves1,
    TextMovesLabel1,
    ButtonBack1,
    ButtonPause1,
    ButtonExit1,
    ButtonSound1,
    ButtonSoundOff1,
    ButtonPlay1,

    player1Simbol,
    player2Simbol;
    /// <summary>
    /// Transforms of the symbol objects created on the latest layout pass, used to set their scale.
    /// </summary>
    public Transform player1Simbol1,
   player2Simbol2;
    /// <summary>
    /// Symbol scale. MoreGames 2 and 3 overwrite it with 0.7 and 0.9, while MoreGames 1 uses
    /// whatever value it holds, 0.5 by default.
    /// </summary>
    public float myScale = 0.5F;


    void Awake()
    {
        CanvasLandscape = GetComponent<Canvas>();
        CanvasLandscape.enabled = false;
    }

    void FixedUpdate()
    {


        if (((Screen.width) > (Screen.height)) && (SetGame.OrientationChange == "Landscape"))
        {
            CanvasLandscape.enabled = true;

            // AudioListener.pause is global, so one of the two icons is shown for the whole app's
            // state: sound on when unpaused, sound off when paused.
            if (!AudioListener.pause)
            {
                ButtonSound2.gameObject.SetActive(true);
                ButtonSoundOff2.gameObject.SetActive(false); 
            }
            else
            {
                ButtonSound2.gameObject.SetActive(false); 
                ButtonSoundOff2.gameObject.SetActive(true);

            }


            UnderBackgrPort031.gameObject.SetActive(false);
            UnderBackgrPort032.gameObject.SetActive(false);
            UnderBckgrndP.gameObject.SetActive(false);
            TextTimeSecond1.gameObject.SetActive(false);
            TextTimeMinut1.gameObject.SetActive(false);
            TextTimeHour1.gameObject.SetActive(false);
            TextTime1p1.gameObject.SetActive(false);
            TextTime1p2.gameObject.SetActive(false);
            TextTimeLabel1.gameObject.SetActive(false);
            TextMoves1.gameObject.SetActive(false);
            TextMovesLabel1.gameObject.SetActive(false);
            ButtonBack1.gameObject.SetActive(false);
            ButtonPause1.gameObject.SetActive(false);
            ButtonExit1.gameObject.SetActive(false);
            ButtonSound1.gameObject.SetActive(false);
            ButtonSoundOff1.gameObject.SetActive(false);

            UnderBackgrLand.gameObject.SetActive(true);
            UnderBackgrLand2.gameObject.SetActive(true);
            Logo.gameObject.SetActive(true);
            UnderBckgrndL.gameObject.SetActive(true);
            TextTimeSecond2.gameObject.SetActive(true);
            TextTimeMinut2.gameObject.SetActive(true);
            TextTimeHour2.gameObject.SetActive(true);
            TextTime2p1.gameObject.SetActive(true);
            TextTime2p2.gameObject.SetActive(true);
            TextTimeLabel2.gameObject.SetActive(true);
            TextMoves2.gameObject.SetActive(true);
            TextMovesLabel2.gameObject.SetActive(true);
            ButtonBack2.gameObject.SetActive(true);
            ButtonPause2.gameObject.SetActive(true);
            ButtonExit2.gameObject.SetActive(true);


            // Writing "Portret" makes the condition above fail on later steps, so this pass runs
            // once until the flag is set back to "Landscape".
            SetGame.OrientationChange = "Portret";

          
            // The old pair is found and destroyed before the new pair is created and tagged, so
            // FindWithTag cannot pick up the copies made below.
            Destroy(GameObject.FindWithTag("player1simbol"));
            Destroy(GameObject.FindWithTag("player2simbol"));

            if (MainMenu.MoreGames == 1)
            {

                player1Simbol = Instantiate(Drawing.Player1, new Vector3(-3.15F, -1.82F, 0.0F),
        Quaternion.identity) as GameObject;
                // The tag is what lets the next layout pass find and destroy this symbol.
                player1Simbol.tag = "player1simbol";
                player1Simbol1 = player1Simbol.transform;
                player1Simbol1.transform.localScale = new Vector3(myScale, myScale, 1);

                player2Simbol = Instantiate(Drawing.Player2, new Vector3(-3.15F, -2.30F, 0.0F),
                Quaternion.identity) as GameObject;
                player2Simbol.tag = "player2simbol";
                player2Simbol2 = player2Simbol.transform;
                player2Simbol2.transform.localScale = new Vector3(myScale, myScale, 1);

            }

            // Anchor, gap and scale grow with MoreGames: x -3.15, -4.2 and -5.65; vertical gaps
            // 0.48, 0.67 and 0.83; scale 0.5, 0.7 and 0.9.
            if (MainMenu.MoreGames == 2)
            {
                myScale = 0.7F;
                player1Simbol = Instantiate(Drawing.Player1, new Vector3(-4.2F, -2.52F, 0.0F),
        Quaternion.identity) as GameObject;
                player1Simbol.tag = "player1simbol";
                player1Simbol1 = player1Simbol.transform;
                player1Simbol1.transform.localScale = new Vector3(myScale, myScale, 1);

                player2Simbol = Instantiate(Drawing.Player2, new Vector3(-4.2F, -3.19F, 0.0F),
                Quaternion.identity) as GameObject;
                player2Simbol.tag = "player2simbol";
                player2Simbol2 = player2Simbol.transform;
                player2Simbol2.transform.localScale = new Vector3(myScale, myScale, 1);
            }

            if (MainMenu.MoreGames == 3)
            {
                myScale = 0.9F;
                player1Simbol = Instantiate(Drawing.Player1, new Vector3(-5.65F, -3.25F, 0.0F),
        Quaternion.identity) as GameObject;
                player1Simbol.tag = "player1simbol";
                player1Simbol1 = player1Simbol.transform;
                player1Simbol1.transform.localScale = new Vector3(myScale, myScale, 1);

                player2Simbol = Instantiate(Drawing.Player2, new Vector3(-5.65F, -4.08F, 0.0F),
                Quaternion.identity) as GameObject;
                player2Simbol.tag = "player2simbol";
                player2Simbol2 = player2Simbol.transform;
                player2Simbol2.transform.localScale = new Vector3(myScale, myScale, 1);
            }

            // These overrides come after the show lines above, so they take effect; with
            // PanelClassic1 open, back, pause and sound buttons stay hidden.
            if (PanelClassic1.activeSelf)
            {
                ButtonBack2.gameObject.SetActive(false);
                ButtonPause2.gameObject.SetActive(false);
                ButtonSound2.gameObject.SetActive(false);
                ButtonSoundOff2.gameObject.SetActive(false);
            }

            // While paused, every landscape HUD button except ButtonPlay2 is hidden, ButtonPlay1
            // is hidden too, and both second backdrops are turned off.
            if(SetGame.PauseTest)
            {
                ButtonBack2.gameObject.SetActive(false);
                ButtonPause2.gameObject.SetActive(false);
                ButtonSound2.gameObject.SetActive(false);
                ButtonSoundOff2.gameObject.SetActive(false);

                ButtonExit2.gameObject.SetActive(false);
                ButtonPlay1.gameObject.SetActive(false);
                ButtonPlay2.gameObject.SetActive(true);
                UnderBackgrLand2.gameObject.SetActive(false);
                UnderBackgrPort032.gameObject.SetActive(false);
            }


        }
        // Only disables the canvas, whatever the flag says, as Menu1OriPort may already have
        // flipped it in this step; with equal width and height neither branch runs.
        if ((Screen.width) < (Screen.height))
        {
            CanvasLandscape.enabled = false;
        }
    }
}
