/*
 * Draws a full-screen immediate-mode menu for Google Play Games sign-in, achievements and
 * leaderboards, plus the Retry, New game and Exit navigation also found in FacebookProfile. Start
 * picks the leaderboard from the current mode, converts Score.WinScore to an integer score and
 * removes the bottom banner. OnGUI then rebuilds the buttons each frame and runs a button's action
 * in the frame it is clicked.
 */
using UnityEngine;
using Soomla;
using Soomla.Profile;

public class GuiManager1: MonoBehaviour
{
	/// <summary>
	/// tog selects which sign-in button is drawn; it starts true and flips on each press, without
	/// asking the service whether sign-in succeeded.
	/// </summary>
	private bool tog;
	public int score;
	public GUISkin skin;
	public string achievementId = string.Empty;
	private Vector2 scrollViewVector = Vector2.zero;
	public string leaderboardId = string.Empty;

	void Start() 
	{
		tog = true;

		if (MainMenu.GameOption == 5) leaderboardId = "YOUR_LEADERBOARD_ID_5";
		if (MainMenu.GameOption == 6) leaderboardId = "YOUR_LEADERBOARD_ID_6";
		if (MainMenu.GameOption == 7) leaderboardId = "YOUR_LEADERBOARD_ID_7";
		if (MainMenu.GameOption == 8) leaderboardId = "YOUR_LEADERBOARD_ID_8";
		if (MainMenu.GameOption == 9) leaderboardId = "YOUR_LEADERBOARD_ID_9";
		if (MainMenu.GameOption == 10) leaderboardId = "YOUR_LEADERBOARD_ID_10";

		// This runs after the GameOption checks, so a ClassicGame 10 game always uses the puzzle
		// leaderboard whatever GameOption holds; with no match the id stays empty.
		if (MainMenu.ClassicGame == 10) leaderboardId = "YOUR_LEADERBOARD_ID_PUZZLE";
		
		score = (int) (Score.WinScore*100);

		StartApp.StartAppWrapper.removeBanner(StartApp.StartAppWrapper.BannerPosition.BOTTOM);
	}

	void OnGUI() {
		GUI.skin = skin;
		skin.button.fixedWidth = Screen.width - 8;
		skin.textField.fixedWidth = Screen.width - 8;
		
		GUILayout.BeginArea(new Rect(0, 0, Screen.width, Screen.height));
		GUILayout.BeginVertical("box");
		
		scrollViewVector = GUI.BeginScrollView(new Rect(0, 0, Screen.width, Screen.height), scrollViewVector, new Rect(0, 0, Screen.width, 720));
		
		GUILayout.Space(5f);
		if (tog) {
			if (GUILayout.Button("Log in Google Play Games"))
			{
				GooglePlayServicesBinding.signIn();
				tog = !tog;
			}
		} else {
			if (GUILayout.Button("Sign out"))
			{
				GooglePlayServicesBinding.signOut();
				tog = !tog;
			}
		}

		GUILayout.Space(5f);
		if (GUILayout.Button("Achievments")) {
			// The five increments happen once per game: MainMenu.Achiev blocks repeats until Retry
			// or New game clears it, and only ClassicGame 10 counts.
			if (MainMenu.ClassicGame == 10 && !MainMenu.Achiev)
			{
				GooglePlayServicesBinding.incrementAchievement ("YOUR_ACHIEVEMENT_ID_1", 1);
				GooglePlayServicesBinding.incrementAchievement ("YOUR_ACHIEVEMENT_ID_2", 1);
				GooglePlayServicesBinding.incrementAchievement ("YOUR_ACHIEVEMENT_ID_3", 1);
				GooglePlayServicesBinding.incrementAchievement ("YOUR_ACHIEVEMENT_ID_4", 1);
				GooglePlayServicesBinding.incrementAchievement ("YOUR_ACHIEVEMENT_ID_5", 1);
				MainMenu.Achiev = true;
			}
			GooglePlayServicesBinding.displayAllAchievements(); 
		}
		
		GUILayout.Space(5f);
		if (GUILayout.Button("Submit your Score")) {
			GooglePlayServicesBinding.submitScore (leaderboardId, score); 
			GooglePlayServicesBinding.displayLeaderboardForId (leaderboardId);
			// The player's name is stored in MainMenu.NameEdit, which GameOverText uses as the
			// name for new high scores and which stops it from showing the name field.
			MainMenu.NameEdit = GooglePlayServicesBinding.getPlayerName();
		}
		
		GUILayout.Space(5f);
		if (GUILayout.Button("All Leaderboards")) {
			GooglePlayServicesBinding.displayAllLeaderborads();
		}

		GUILayout.Space(5f);
		if (GUILayout.Button("Retry"))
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
			if (MainMenu.ClassicGame == 10 || MainMenu.ClassicGame == 11)
			{
				MainMenu.ClassicGame = 5;
				MainMenu.GameOption = 5;
			}
			Application.LoadLevel("1");
		}
		
		GUILayout.Space(5f);
		if (GUILayout.Button("New game"))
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

		
		GUILayout.Space(5f);
		if (GUILayout.Button("Exit")){ 
			Application.LoadLevel("Exit");

		}
		
		GUI.EndScrollView();
		
		GUILayout.EndVertical();
		GUILayout.EndArea();
	}
}
