/*
 * Copies SetGame.Moves into the attached Text every physics step, with no decimals.
 */
using UnityEngine;
using UnityEngine.UI;

public class Moves : MonoBehaviour {
	private Text TextMove;
	
	void Awake () {
		TextMove = GetComponent<Text>();
	}
	
	
	void FixedUpdate () {
		
		TextMove.text = string.Empty + SetGame.Moves.ToString("0");
	}
}
