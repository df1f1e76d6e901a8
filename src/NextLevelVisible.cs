/*
 * Turns the board into the level-end screen once Score raises NextLevelTrue. Each physics step
 * checks the flag and, when it is set, blocks further moves and runs AwakeNextLevel. That method
 * hides the error panels, the option texts in portrait and both sets of game buttons, and shows
 * the score and one button to continue. It then clears the flag and calls ClassicScore.Awake1.
 */
using UnityEngine;

public class NextLevelVisible : MonoBehaviour {
	
	
	public GameObject PanelClassic1;
	public GameObject PanelGameOptionError1;
	public GameObject PanelGameOptionError2;
	
	public GameObject TextYourScore1;
	
	public GameObject TextScore1;
	
	public GameObject ButtonNextLevel1;
	public GameObject ButtonHighScore1;
	
	public GameObject ButtonBack1;
	public GameObject ButtonPause1;
	public GameObject ButtonSound1;
	
	public GameObject ButtonBack2;
	public GameObject ButtonPause2;
	public GameObject ButtonSound2;
	
	public ClassicScore classicScoreScript;
	
	public GameObject TextGameOptions1;
	public GameObject TextName1;
	public GameObject TextTargets11;
	public GameObject TextTargets12;
	
	
	
	
	
	void AwakeNextLevel()
	{
		if (Screen.width < Screen.height)
		{
			TextGameOptions1.gameObject.SetActive(false);
			TextName1.gameObject.SetActive(false);
			TextTargets11.gameObject.SetActive(false);
			TextTargets12.gameObject.SetActive(false);
		}
		
		PanelGameOptionError1.gameObject.SetActive(false);
		PanelGameOptionError2.gameObject.SetActive(false);
		
		PanelClassic1.gameObject.SetActive(true);
		
		TextYourScore1.gameObject.SetActive(true);
		TextScore1.gameObject.SetActive(true);
		
		// Levels 4 and 10 offer only the high-score button; every other level offers the next
		// level.
		if(MainMenu.ClassicGame != 10) 
		{
			if(MainMenu.ClassicGame != 4) 
			{
				ButtonNextLevel1.gameObject.SetActive(true);
			}
			else
			{
				ButtonHighScore1.gameObject.SetActive(true);
			}
		}
		else
		{
			ButtonHighScore1.gameObject.SetActive(true);
			
		}
		ButtonBack1.gameObject.SetActive(false);
		ButtonPause1.gameObject.SetActive(false);
		ButtonSound1.gameObject.SetActive(false);
		
		ButtonBack2.gameObject.SetActive(false);
		ButtonPause2.gameObject.SetActive(false);
		ButtonSound2.gameObject.SetActive(false);
		
		// Cleared so this runs once. Score cannot raise the flag again while PauseNextBlockade
		// blocks moves.
		Score.NextLevelTrue = false;
		classicScoreScript.Awake1();
	}
	
	void FixedUpdate()
	{
		if(Score.NextLevelTrue)
		{
			BehaviourScript.PauseNextBlockade = true;
			AwakeNextLevel();
		}
		
	}
	
}
