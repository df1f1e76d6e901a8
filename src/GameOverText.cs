/*
 * Shows the five-entry high-score table for the finished game and enters the new score into it.
 * Awake plays the high-score clip and hides the Local and Global buttons when MoreGames is 2 or 3.
 * Start converts Score.WinScore to an integer score, inserts it into the PlayerPrefs slots of the
 * current mode, fills the ten name and score labels and adds a banner. Update then keeps writing
 * the typed name into the slot that Start recorded in ij, so Start must run before names are
 * stored.
 */
using UnityEngine;
using UnityEngine.UI;

#pragma warning disable 618

[RequireComponent(typeof(AudioSource))]
public class GameOverText : MonoBehaviour
{
	public string highscorePos;
	public string highscoreName;
	public int score;
	public int scoreR;
	public string nameOver;
	public string nameInput;
	public int temp;
	public string tempName;
	public int ij;
	public int G;

	public AudioClip NikiPuzzleHiScore;

	public Text  TextYourScore;
	public Text  TextOption;
	public Text  TextOption1;
	public Text  TextName1;
	public Text  TextName2;
	public Text  TextName3;
	public Text  TextName4;
	public Text  TextName5;
	public Text  TextScore1;
	public Text  TextScore2;
	public Text  TextScore3;
	public Text  TextScore4;
	public Text  TextScore5;
	public InputField  InputFieldName1;
	public InputField  InputFieldName2;
	public InputField  InputFieldName3;
	public InputField  InputFieldName4;
	public InputField  InputFieldName5;
	public GameObject ButtonLocal;
	public GameObject ButtonGlobal;
	
	void Awake ()
	{
		GetComponent<AudioSource>().PlayOneShot (NikiPuzzleHiScore, 0.8F);
		if (MainMenu.MoreGames == 2||MainMenu.MoreGames == 3)
		{
			ButtonLocal.gameObject.SetActive(false);
			ButtonGlobal.gameObject.SetActive(false);
		}

	}

	void Start ()
	{
		// WinScore is scaled by 100 and truncated toward zero, so 12.345 becomes 1234.
		score = (int) (Score.WinScore*100);
		scoreR = score;
		nameOver = MainMenu.NameEdit;
		nameInput = string.Empty;

		if (MainMenu.ClassicGame == 10) G=10; //Для записи очков в Би-Дак
		// Slots are keyed by G, so a 7-target Freeplay game uses highscorePos70 to highscorePos74;
		// if neither mode matches, G keeps its previous value.
		if (MainMenu.ClassicGame == 4) G=MainMenu.GameOption*10; //Для записи очков в Freeplay
		ij = -1;
		for (int i = G; i <= G+4; i++) //Цикл на запись пяти очков в списки
		{
			// Missing or zero slots are filled with 10000000, which ranks below any smaller score
			// because a lower value places higher; the display loop shows such slots blank.
			if (!PlayerPrefs.HasKey("highscorePos" + i)) {
				PlayerPrefs.SetInt ("highscorePos" + i, 10000000);
				PlayerPrefs.Save ();
			}
			else if (PlayerPrefs.GetInt("highscorePos" + i)==0) {
				PlayerPrefs.SetInt ("highscorePos" + i, 10000000);
				PlayerPrefs.Save ();
			}

			// ij records the first slot the new score took, which Update uses to show the name
			// field; -1 means no place was won.
			if (PlayerPrefs.GetInt ("highscorePos" + i) > score) 
			{	
				// The new score displaces the first slot holding a larger value, and the displaced
				// entries are carried down. With slots 100, 300, 400, 500, 10000000 and score 200,
				// the table becomes 100, 200, 300, 400, 500. Each displaced value is written one
				// slot lower, and the value it overwrote is compared at the next slot.
				if (ij == -1) ij = i;

				temp = PlayerPrefs.GetInt ("highscorePos" + i);
				tempName = PlayerPrefs.GetString("highscoreName"+i);
				PlayerPrefs.SetInt ("highscorePos"+i, score);
				PlayerPrefs.Save ();
				PlayerPrefs.SetString ("highscoreName"+i, nameOver); 
				PlayerPrefs.Save ();
				i += 1; //Для перезаписи очка на более высоком уровне
				score = PlayerPrefs.GetInt ("highscorePos" + i);
				nameOver = PlayerPrefs.GetString ("highscoreName" + i);
				PlayerPrefs.SetInt ("highscorePos" + i, temp);
				PlayerPrefs.Save ();
				PlayerPrefs.SetString ("highscoreName" + i, tempName); 
				PlayerPrefs.Save ();
			}
		}
		for (int i = G; i <= G+4; i++) //Цикл на получение очков
		{
			// Each pass fills only the row whose index matches i, so the five labels map to slots
			// G through G+4 in order.
			if (i == G)
			{
				if (PlayerPrefs.GetInt("highscorePos" + G)==0 || PlayerPrefs.GetInt("highscorePos" + G)==10000000)
				{
					TextName1.text = ""; TextScore1.text = "";
				}
				else
				{
					TextName1.text = "" + PlayerPrefs.GetString("highscoreName" + G);
					TextScore1.text = "" + PlayerPrefs.GetInt("highscorePos" + G).ToString("0");
				}
			}
			if (i == G+1)
			{
				if (PlayerPrefs.GetInt("highscorePos" + (G+1))==0 || PlayerPrefs.GetInt("highscorePos" + (G+1))==10000000)
				{
					TextName2.text = ""; TextScore2.text = "";
				}
				else
				{
					TextName2.text = "" + PlayerPrefs.GetString("highscoreName" + (G+1));
					TextScore2.text = "" + PlayerPrefs.GetInt("highscorePos" + (G+1)).ToString("0");
				}
			}
			if (i == G+2)
			{
				if (PlayerPrefs.GetInt("highscorePos" + (G+2))==0 || PlayerPrefs.GetInt("highscorePos" + (G+2))==10000000)
				{
					TextName3.text = ""; TextScore3.text = "";
				}
				else
				{
					TextName3.text = "" + PlayerPrefs.GetString("highscoreName" + (G+2));
					TextScore3.text = "" + PlayerPrefs.GetInt("highscorePos" + (G+2)).ToString("0");
				}
			}
			if (i == G+3)
			{
				if (PlayerPrefs.GetInt("highscorePos" + (G+3))==0 || PlayerPrefs.GetInt("highscorePos" + (G+3))==10000000)
				{
					TextName4.text = ""; TextScore4.text = "";
				}
				else
				{
					TextName4.text = "" + PlayerPrefs.GetString("highscoreName" + (G+3));
					TextScore4.text = "" + PlayerPrefs.GetInt("highscorePos" + (G+3)).ToString("0");
				}
			}
			if (i == G+4)
			{
				if (PlayerPrefs.GetInt("highscorePos" + (G+4))==0 || PlayerPrefs.GetInt("highscorePos" + (G+4))==10000000)
				{
					TextName5.text = ""; TextScore5.text = "";
				}
				else
				{
					TextName5.text = "" + PlayerPrefs.GetString("highscoreName" + (G+4));
					TextScore5.text = "" + PlayerPrefs.GetInt("highscorePos" + (G+4)).ToString("0");
				}
			}
		}

		if (MainMenu.ClassicGame == 4)
		{
			TextOption.text = "" + MainMenu.GameOption + " targets game high score";
			TextOption1.text = "" + MainMenu.GameOption + " targets game high score";
		}
		
		if (MainMenu.ClassicGame == 10 )
		{
			TextOption.text = "Niki Puzzle high score";
			TextOption1.text = "Niki Puzzle high score";
		}

		// The shown score is recomputed from WinScore because score was overwritten by the values
		// carried down during insertion.
		TextYourScore.text = "Your score is " + (int) (Score.WinScore*100);

		StartApp.StartAppWrapper.addBanner(StartApp.StartAppWrapper.BannerType.AUTOMATIC, StartApp.StartAppWrapper.BannerPosition.BOTTOM);
		
	}
	
	void Update ()
	{
		for (int i = 1; i < 6; i++) //Цикл на запись имен в списки
		{
			// Row i shows slot i + G - 1. Only the row of the newly won slot is handled, and only
			// when MainMenu.NameEdit is empty; otherwise the name written in Start stays.
			if (i + G - 1 == ij)
			{
				if (MainMenu.NameEdit == string.Empty)
				{
					if (i == 1)
					{
						// The field is shown and its current text saved every frame, so the stored
						// name follows each keystroke without a confirm step.
						InputFieldName1.gameObject.SetActive (true); 
						nameInput = InputFieldName1.text; 
						PlayerPrefs.SetString ("highscoreName" + (i + G - 1), nameInput); 
						PlayerPrefs.Save (); 
					}
					if (i == 2) 
					{ 
						InputFieldName2.gameObject.SetActive (true); 
						nameInput = InputFieldName2.text; 
						PlayerPrefs.SetString ("highscoreName" + (i + G - 1), nameInput); 
						PlayerPrefs.Save (); 
					}
					if (i == 3)
					{ 
						InputFieldName3.gameObject.SetActive (true); 
						nameInput = InputFieldName3.text; 
						PlayerPrefs.SetString ("highscoreName" + (i + G - 1), nameInput); 
						PlayerPrefs.Save (); 
					}
					if (i == 4)
					{ 
						InputFieldName4.gameObject.SetActive (true); 
						nameInput = InputFieldName4.text; 
						PlayerPrefs.SetString ("highscoreName" + (i + G - 1), nameInput); 
						PlayerPrefs.Save (); 
					}
					if (i == 5)
					{ 	
						InputFieldName5.gameObject.SetActive (true); 
						nameInput = InputFieldName5.text; 
						PlayerPrefs.SetString ("highscoreName" + (i + G - 1), nameInput); 
						PlayerPrefs.Save (); 
					}
				}
			}
		}
	}
}
