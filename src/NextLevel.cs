/*
 * Drives the level-end buttons. Start adds a weight for the finished level to MainMenu.Koef.
 * HighScore resets the round state, loads the game-over scene and shows an ad once Koef reaches
 * 99. nextLevel advances ClassicGame and the target count in GameOption for the board size, then
 * loads that size's scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class NextLevel : MonoBehaviour {
	
	public int score;
	
	void Start()
	{
		// WinScore times 100, truncated, e.g. 700.5 gives 70050. Options 9 and 10 add 100 whatever
		// the score is.
		score = (int)(Score.WinScore * 100);
		if(MainMenu.GameOption == 5) MainMenu.Koef +=31;
		if(MainMenu.GameOption == 6) MainMenu.Koef +=31;
		if(MainMenu.GameOption == 7) MainMenu.Koef +=34;
		if(MainMenu.GameOption == 8) MainMenu.Koef +=51;
		if(MainMenu.GameOption == 9)
		{ 
			if(score > 70000)
				MainMenu.Koef +=100;
			else
				MainMenu.Koef +=100;
		}
		if(MainMenu.GameOption == 10)
		{ 
			if(score > 100000)
				MainMenu.Koef +=100;
			else
				MainMenu.Koef +=100;
		}
		
		if(MainMenu.ClassicGame == 10) MainMenu.Koef +=100;
	}
	
	public void HighScore () {
		
		// These statics outlive the scene load, so the scores, undo history and blocking flag are
		// cleared first.
		Score.Player1Score = 0;
		Score.Player2Score = 0;
		Score.NextLevelTrue = false;
		Score.StringBackList = string.Empty;
		BehaviourScript.PauseNextBlockade = false;
		
		Application.LoadLevel("GameOverMenu");
		// Koef carries across levels until it reaches 99, e.g. options 5, 6 and 8 give 31+31+51 =
		// 113, which shows an ad and sets Koef back to 0.
		if(MainMenu.Koef < 99)
		{
		}
		else
		{
			StartApp.StartAppWrapper.showAd();
			StartApp.StartAppWrapper.loadAd();          
			
			MainMenu.Koef = 0;
		}
		
	}
	
	public void Link() {
		Application.OpenURL("http://studio.example/");
	}
	
	public void nextLevel () {
		
		Score.Player1Score = 0;
		Score.Player2Score = 0;
		MainMenu.ClassicGame ++;
		// On 5×5 the target is the level number, e.g. ClassicGame 3 gives GameOption 3. On 7×7 the
		// target grows by 2 per level.
		if (MainMenu.MoreGames == 1)
		{     
			MainMenu.GameOption = MainMenu.ClassicGame;
		}
		if (MainMenu.MoreGames == 2)
		{     
			MainMenu.GameOption += 2;     
		}
		int targetStep = 0;
		// On 9×9 only the listed targets advance, e.g. 11 becomes 13, then 17, 22, 28, 34; any
		// other value leaves the target unchanged.
		if (MainMenu.MoreGames == 3)
		{   
			if(MainMenu.GameOption == 11) targetStep = 2;
			if(MainMenu.GameOption == 13) targetStep = 4;
			if(MainMenu.GameOption == 17) targetStep = 5;
			if(MainMenu.GameOption == 22) targetStep = 6;
			if(MainMenu.GameOption == 28) targetStep = 6;
			MainMenu.GameOption += targetStep;     
		}
		Score.StringBackList = string.Empty;
		
		Score.NextLevelTrue = false;
		BehaviourScript.ChipTest = false;
		BehaviourScript.ScoreDown = true;
		BehaviourScript.PauseNextBlockade = false;
		if (MainMenu.MoreGames == 1)
		{      
			Application.LoadLevel("1");
		}
		if (MainMenu.MoreGames == 2)
		{      
			Application.LoadLevel("7x7");
		}
		if (MainMenu.MoreGames == 3)
		{      
			Application.LoadLevel("9x9");
		}
		
	}
	
	
}
