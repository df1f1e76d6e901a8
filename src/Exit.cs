/*
 * Runs the end-of-game screen: on start it moves the banner to the top, counts starts of this
 * screen in PlayerPrefs and may show a rating panel. Its buttons dismiss the panel, open the store
 * page, reset shared game state for a new game, or sign out and quit after a short delay.
 */
using UnityEngine;

public class Exit : MonoBehaviour {

	public GameObject ButtonNewGame;
	public GameObject ButtonExit;
	public GameObject ButtonLater;
	public GameObject ButtonRate;
	public bool exitExit;
	public string PrefAsk;
	public string PrefIfYes;
	public GameObject PanelReview;
	public float myExtraTimer1 = .5f;




	void Start () {
		StartApp.StartAppWrapper.removeBanner (StartApp.StartAppWrapper.BannerPosition.BOTTOM);
		StartApp.StartAppWrapper.addBanner (StartApp.StartAppWrapper.BannerType.AUTOMATIC, StartApp.StartAppWrapper.BannerPosition.TOP);
		int visits = 0;
		if (!PlayerPrefs.HasKey("PrefAsk")) {
			PlayerPrefs.SetInt("PrefAsk", 0);
			PlayerPrefs.Save();
		}		
		
		if (!PlayerPrefs.HasKey("PrefIfYes")) {
			PlayerPrefs.SetString("PrefIfYes", "No");
			PlayerPrefs.Save();
		}	
		else if (PlayerPrefs.GetString("PrefIfYes") == "0" || PlayerPrefs.GetString("PrefIfYes") == string.Empty) {
			PlayerPrefs.SetString("PrefIfYes", "No");
			PlayerPrefs.Save();
		}	
		
			visits = PlayerPrefs.GetInt ("PrefAsk");
			PlayerPrefs.SetInt ("PrefAsk", visits + 1);
			PlayerPrefs.Save ();
		// PrefAsk has just been incremented, so the panel appears only on the 7th, 18th and 30th
		// start, and only while PrefIfYes is still No.
		if (PlayerPrefs.GetInt ("PrefAsk") == 7 && PlayerPrefs.GetString("PrefIfYes") == "No") {
			PanelReview.gameObject.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("PrefAsk") == 18 && PlayerPrefs.GetString("PrefIfYes") == "No") {
			PanelReview.gameObject.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("PrefAsk") == 30 && PlayerPrefs.GetString("PrefIfYes") == "No") {
			PanelReview.gameObject.SetActive (true);
		}
	}

	public void Later () {
		PanelReview.gameObject.SetActive (false);
	}

	public void Rate () {

		// Storing Yes stops the panel from appearing on later starts.
		PlayerPrefs.SetString("PrefIfYes", "Yes");
		PlayerPrefs.Save();
		
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.boardpuzzle");
		PanelReview.gameObject.SetActive (false);
	}

	/// <summary>
	/// Resets scores, history, timer, moves and the BehaviourScript flags before returning to
	/// MainMenu.
	/// </summary>
	public void NewGame () {
		Score.Player1Score = 0;
		Score.Player2Score = 0;
		Score.StringBackList = string.Empty;
		SetGame.MyTimer = 0;
		SetGame.Moves = 0;
		MainMenu.ClassicGame = 4;
		MainMenu.Achiev = false;
		Score.NextLevelTrue = false;
		BehaviourScript.ChipTest = false;
		BehaviourScript.ScoreDown = false;
		BehaviourScript.PauseNextBlockade = false;
		StartApp.StartAppWrapper.removeBanner (StartApp.StartAppWrapper.BannerPosition.TOP);
		Application.LoadLevel ("MainMenu");	
	}

	public void Exit1 () {
		GooglePlayServicesBinding.signOut ();
		exitExit = true;
	}


	void Update () {
				if (exitExit) {
						myExtraTimer1 -= Time.deltaTime;
			// Exit1 starts this countdown; the application quits once myExtraTimer1 falls below
			// zero, about half a second later.
			if (myExtraTimer1 < 0) {
				Application.Quit ();
				exitExit = false;
			}
				}
		}
}
