/*
 * Lays out the portrait canvas on the first physics step where the screen is taller than wide and
 * SetGame.OrientationChange reads "Portret", and hides the canvas whenever the screen is wider
 * than tall. The layout step shows the set-1 controls and portrait backgrounds and hides the set-2
 * controls, the landscape backgrounds and the logo. It then recreates the two player symbols from
 * Drawing's prefabs, with a size and place that depend on MainMenu.MoreGames. Writing "Landscape"
 * into the shared flag makes the step run once, until the flag reads "Portret" again.
 * PanelClassic1 and SetGame.PauseTest are applied last, over the fresh layout.
 */
using UnityEngine;

public class Menu1OriPort : MonoBehaviour {
	/// <summary>
	/// Fetched from this object in Awake and hidden at once, so the canvas stays hidden until the
	/// first layout step.
	/// </summary>
	private Canvas CanvasPortret ;
	public GameObject UnderBackgrPort031;
	public GameObject UnderBackgrPort032;
	public GameObject UnderBackgrLand;
	public GameObject UnderBackgrLand2;
	public GameObject Logo;
	public GameObject UnderBckgrndL;
	public GameObject UnderBckgrndP;
	public GameObject TextTimeSecond1;
	public GameObject TextTimeMinut1;
	public GameObject TextTimeHour1;
	public GameObject TextTime1p1;
	public GameObject TextTime1p2;
	public GameObject TextTimeLabel1;
	public GameObject TextMoves1;
	public GameObject TextMovesLabel1;
	public GameObject ButtonBack1;
	public GameObject ButtonPause1;
	public GameObject ButtonExit1;
	public GameObject ButtonSound1;
	public GameObject ButtonSoundOff1;
	public GameObject TextGameOptions1;
	public GameObject TextName1;
	public GameObject TextTargets11;
	public GameObject TextTargets12;
	public GameObject PanelClassic1;
	public GameObject ButtonPlay1;
	public GameObject TextTimeSecond2;
	public GameObject TextTimeMinut2;
	public GameObject TextTimeHour2;
	public GameObject TextTime2p1;
	public GameObject TextTime2p2;
	public GameObject TextTimeLabel2;
	public GameObject TextMoves2;
	public GameObject TextMovesLabel2;
	public GameObject ButtonBack2;
	public GameObject ButtonPause2;
	public GameObject ButtonExit2;
	public GameObject ButtonSound2;
	public GameObject ButtonSoundOff2;
	public GameObject ButtonPlay2;
	
	public GameObject player1Simbol;
	public GameObject player2Simbol;
	public Transform player1Simbol1;
	public Transform player2Simbol2;
	public Vector3 MyPosition;
	/// <summary>
	/// Symbol scale. The 7×7 and 9×9 layouts overwrite it with 0.7 and 0.8, and the 5×5 layout uses
	/// whatever it holds, which is 0.5 unless changed.
	/// </summary>
	public float myScale = 0.5f;
	
	void Awake () {
		CanvasPortret = GetComponent<Canvas>();
		CanvasPortret.enabled = false; 
	}
	
	void FixedUpdate () {
		
		
		// A landscape screen hides this canvas, whatever the flag says, as Menu1OriLand may already
		// have flipped it in this step; the landscape layout is handled elsewhere.
		if(Screen.width > Screen.height)
		{
			
			CanvasPortret.enabled = false; 
		}
		
		
		// A square screen matches neither test, so the canvas keeps its last state.
		if((Screen.width < Screen.height) && (SetGame.OrientationChange == "Portret"))
		{
			CanvasPortret.enabled = true; 
			
			// The sound icon follows the global audio pause: playing shows ButtonSound1, paused
			// shows ButtonSoundOff1.
			if (!AudioListener.pause)
			{
				ButtonSound1.gameObject.SetActive(true);
				ButtonSoundOff1.gameObject.SetActive(false);
				
			}
			else
			{
				ButtonSound1.gameObject.SetActive(false);
				ButtonSoundOff1.gameObject.SetActive(true);
				
			}
			UnderBackgrPort031.gameObject.SetActive(true);
			UnderBackgrPort032.gameObject.SetActive(true);
			UnderBackgrLand.gameObject.SetActive(false);
			UnderBackgrLand2.gameObject.SetActive(false);
			Logo.gameObject.SetActive(false);
			UnderBckgrndL.gameObject.SetActive(false);
			
			// The set-2 controls are hidden as well, so none of them stays visible in portrait.
			TextTimeSecond2.gameObject.SetActive(false);
			TextTimeMinut2.gameObject.SetActive(false);
			TextTimeHour2.gameObject.SetActive(false);
			TextTime2p1.gameObject.SetActive(false);
			TextTime2p2.gameObject.SetActive(false);
			TextTimeLabel2.gameObject.SetActive(false);
			TextMoves2.gameObject.SetActive(false);
			TextMovesLabel2.gameObject.SetActive(false);
			ButtonBack2.gameObject.SetActive(false);
			ButtonPause2.gameObject.SetActive(false);
			ButtonExit2.gameObject.SetActive(false);
			ButtonSound2.gameObject.SetActive(false);
			ButtonSoundOff2.gameObject.SetActive(false);
			
			UnderBckgrndP.gameObject.SetActive(true);
			TextTimeSecond1.gameObject.SetActive(true);
			TextTimeMinut1.gameObject.SetActive(true);
			TextTimeHour1.gameObject.SetActive(true);
			TextTime1p1.gameObject.SetActive(true);
			TextTime1p2.gameObject.SetActive(true);
			TextTimeLabel1.gameObject.SetActive(true);
			TextMoves1.gameObject.SetActive(true);
			TextMovesLabel1.gameObject.SetActive(true);
			ButtonBack1.gameObject.SetActive(true);
			ButtonPause1.gameObject.SetActive(true);
			
			
			
			ButtonExit1.gameObject.SetActive(true);
			// Flipping the flag keeps this block from running again on the next step, where it
			// would destroy and recreate the symbols again.
			SetGame.OrientationChange = "Landscape";
			// FindWithTag returns one object per tag, so this removes the symbols an earlier
			// layout placed before the new ones are made.
			Destroy(GameObject.FindWithTag("player1simbol"));
			Destroy(GameObject.FindWithTag("player2simbol"));
			// Each board size has its own column for the two symbols, e.g. 5×5 at x 2.28 with y
			// 2.76 and 3.20, or 9×9 at x 3.95 with y 4.95 and 5.65. A MoreGames outside 1 to 3
			// leaves no symbols at all.
			if (MainMenu.MoreGames == 1)
			{       
				player1Simbol = Instantiate(Drawing.Player1,new Vector3(2.28f, 2.76f, 0.0f),Quaternion.identity)as GameObject;
				// The tag lets the next layout step find and destroy this copy.
				player1Simbol.tag = "player1simbol";
				player1Simbol1 = player1Simbol.transform;
				player1Simbol1.transform.localScale = new Vector3(myScale,myScale,1);
				player2Simbol = Instantiate(Drawing.Player2,new Vector3(2.28f, 3.20f, 0.0f),Quaternion.identity)as GameObject;
				player2Simbol.tag = "player2simbol";
				player2Simbol2 = player2Simbol.transform;
				player2Simbol2.transform.localScale = new Vector3(myScale,myScale,1);
			}
			
			if (MainMenu.MoreGames == 2)
			{       
				myScale = 0.7f;
				player1Simbol = Instantiate(Drawing.Player1,new Vector3(3.13f, 3.85f, 0.0f),Quaternion.identity)as GameObject;
				player1Simbol.tag = "player1simbol";
				player1Simbol1 = player1Simbol.transform;
				player1Simbol1.transform.localScale = new Vector3(myScale,myScale,1);
				player2Simbol = Instantiate(Drawing.Player2,new Vector3(3.13f, 4.47f, 0.0f),Quaternion.identity)as GameObject;
				player2Simbol.tag = "player2simbol";
				player2Simbol2 = player2Simbol.transform;
				player2Simbol2.transform.localScale = new Vector3(myScale,myScale,1);
			}
			
			if (MainMenu.MoreGames == 3)
			{      
				myScale = 0.8f;
				player1Simbol = Instantiate(Drawing.Player1,new Vector3(3.95f, 4.95f, 0.0f),Quaternion.identity)as GameObject;
				player1Simbol.tag = "player1simbol";
				player1Simbol1 = player1Simbol.transform;
				player1Simbol1.transform.localScale = new Vector3(myScale,myScale,1);
				player2Simbol = Instantiate(Drawing.Player2,new Vector3(3.95f, 5.65f, 0.0f),Quaternion.identity)as GameObject;
				player2Simbol.tag = "player2simbol";
				player2Simbol2 = player2Simbol.transform;
				player2Simbol2.transform.localScale = new Vector3(myScale,myScale,1);
			}
			
			// While PanelClassic1 is up, the game buttons and option texts just shown are hidden
			// again, so only the panel's own controls remain.
			if(PanelClassic1.activeSelf)
			{
				ButtonBack1.gameObject.SetActive(false);
				ButtonPause1.gameObject.SetActive(false);
				ButtonSound1.gameObject.SetActive(false);
				ButtonSoundOff1.gameObject.SetActive(false);
				TextGameOptions1.gameObject.SetActive(false);
				TextName1.gameObject.SetActive(false);
				TextTargets11.gameObject.SetActive(false);
				TextTargets12.gameObject.SetActive(false);
			}
			// A pause taken before the rotation is kept: only the portrait resume button shows,
			// and the upper backgrounds stay hidden, as in PausePlay.Pause.
			if(SetGame.PauseTest)
			{
				ButtonBack1.gameObject.SetActive(false);
				ButtonPause1.gameObject.SetActive(false);
				ButtonSound1.gameObject.SetActive(false);
				ButtonSoundOff1.gameObject.SetActive(false);
				ButtonExit1.gameObject.SetActive(false);
				ButtonPlay1.gameObject.SetActive(true);
				ButtonPlay2.gameObject.SetActive(false);
				UnderBackgrLand2.gameObject.SetActive(false);
				UnderBackgrPort032.gameObject.SetActive(false);
				
			}
		}
	}
}
