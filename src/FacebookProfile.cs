/*
 * Draws a full-screen immediate-mode menu for Facebook actions through Soomla Profile, plus game
 * navigation. Start initializes SoomlaProfile so that the login, status and screenshot calls made
 * from OnGUI have a ready profile. OnGUI rebuilds every button each frame, and a button's action
 * runs in the frame it is clicked. Retry and New game clear the same static game state held by
 * Score, SetGame, MainMenu and BehaviourScript before loading a scene.
 */
using UnityEngine;
using Soomla;
using Soomla.Profile;

public class FacebookProfile : MonoBehaviour
{
	public GUISkin skin;
	public bool _showConsole = true;
	private Vector2 scrollViewVector = Vector2.zero;

	void Start() {
		SoomlaProfile.Initialize();
	}

	void OnGUI() {
		GUI.skin = skin;
		// Buttons and text fields are sized to the screen width minus 8 pixels, reset each frame
		// so a resolution change is picked up.
		skin.button.fixedWidth = Screen.width - 8;
		skin.textField.fixedWidth = Screen.width - 8;

		GUILayout.BeginArea(new Rect(0, 0, Screen.width, Screen.height));
		GUILayout.BeginVertical("box");

		// The scrolled content is a fixed 720 pixels tall, so on shorter screens the column
		// scrolls; the offset is kept in scrollViewVector between frames.
		scrollViewVector = GUI.BeginScrollView(new Rect(0, 0, Screen.width, Screen.height), scrollViewVector, new Rect(0, 0, Screen.width, 720));

		GUILayout.Space(5f);
		// Login state is queried every frame, so the button switches to Log out as soon as Soomla
		// reports a Facebook login.
		if (!SoomlaProfile.IsLoggedIn(Provider.FACEBOOK)) {
			if (GUILayout.Button("Log in")) {
				SoomlaProfile.Login(Provider.FACEBOOK);
			}
		} else {
			if (GUILayout.Button("Log out")) {
				SoomlaProfile.Logout(Provider.FACEBOOK);
			}
		}

		GUILayout.Space(5f);
		if (GUILayout.Button("Update Status")) {
			SoomlaProfile.UpdateStatus(Provider.FACEBOOK, "This status was set from within Unity3D using Soomla.", "");
		}

		GUILayout.Space(5f);
		if (GUILayout.Button("Upload Screenshot")) {
			SoomlaProfile.UploadCurrentScreenShot(this, Provider.FACEBOOK, "This is the Title", "This is the message", "");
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
