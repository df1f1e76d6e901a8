using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Puts the run's score on the level-end panel: the elapsed time of the run, shown times 100.
/// </summary>
public class ClassicScore : MonoBehaviour {
	
	public Text TextScore1;
	
	/// <summary>
	/// Called by NextLevelVisible when a level is won; WinScore is what NextLevel, GameOverText and
	/// GuiManager1 read.
	/// </summary>
	public void Awake1 () {
		Score.WinScore = SetGame.MyTimer;
		TextScore1.text = "" + (int)(Score.WinScore*100);
	}
}
