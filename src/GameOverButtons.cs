/*
 * Handles the game-over screen's UI buttons. Two of them show or hide the score texts and switch
 * to the Facebook or Google Play scene, and one opens the music panel. The others leave for the
 * Exit scene, start over from MainMenu, or replay the current board. NewGameButton and RetryButton
 * both zero the shared static scores, moves, timer and flags before loading, so the next scene
 * starts from a clean state.
 */
using UnityEngine;
using UnityEngine.UI;

#pragma warning disable 618

public class GameOverButtons : MonoBehaviour
{
	public GameObject PanelMusic;
	public GameObject TextYourScore;
	public GameObject TextOption;

	public void LocalButton()
	{
		PanelMusic.gameObject.SetActive(false);
		TextYourScore.gameObject.SetActive(true);
		TextOption.gameObject.SetActive(true);
		Application.LoadLevel("FacebookScene");
	}

	public void GlobalButton()
	{
		PanelMusic.gameObject.SetActive(false);
		TextYourScore.gameObject.SetActive(false);
		TextOption.gameObject.SetActive(false);
		Application.LoadLevel("GooglePlayScene");
	}

	public void MusicButton()
	{
		PanelMusic.gameObject.SetActive(true);
	}

	public void ExitButton()
	{
		Application.LoadLevel("Exit");
	}

	public void NewGameButton()
	{
		Score.Player1Score = 0;
		Score.Player2Score = 0;
		Score.StringBackList = string.Empty;
		SetGame.Moves = 0;
		SetGame.MyTimer = 0;
		MainMenu.ClassicGame = 4;
		MainMenu.Achiev = false;
		Score.NextLevelTrue = false;
		BehaviourScript.ChipTest = false;
		BehaviourScript.ScoreDown = false;
		BehaviourScript.PauseNextBlockade = false;
		
		Application.LoadLevel("MainMenu");
	}

	public void RetryButton()
	{
		Score.Player1Score = 0;
		Score.Player2Score = 0;
		Score.StringBackList = string.Empty;
		SetGame.Moves = 0;
		SetGame.MyTimer = 0;
		MainMenu.Achiev = false;
		Score.NextLevelTrue = false;
		BehaviourScript.ChipTest = false;
		BehaviourScript.ScoreDown = false;
		BehaviourScript.PauseNextBlockade = false;
		// Modes 10 and 11 are mapped back to mode 5 and the board's first classic target (5, 10 or
		// 11, as StartGame sets them) before reloading.
		if (MainMenu.ClassicGame == 10 || MainMenu.ClassicGame == 11)
		{
			MainMenu.ClassicGame = 5;
			MainMenu.GameOption = 5;
			if (MainMenu.MoreGames == 2) MainMenu.GameOption = 10;
			if (MainMenu.MoreGames == 3) MainMenu.GameOption = 11;
		}
		// Only MoreGames 1, 2 or 3 selects a board scene, and any other value loads nothing. For
		// example, ClassicGame 11 with MoreGames 3 becomes mode 5 with GameOption 11 and loads
		// "9x9".
		if (MainMenu.MoreGames == 1) Application.LoadLevel("1");
		if (MainMenu.MoreGames == 2) Application.LoadLevel("7x7");
		if (MainMenu.MoreGames == 3) Application.LoadLevel("9x9");
	}
}
