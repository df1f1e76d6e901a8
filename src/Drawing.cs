/*
 * Builds and refreshes the board's visuals from SetGame.NumberArray, with MainMenu.MoreGames (1, 2
 * or 3) selecting a 5, 7 or 9 cell board and MainMenu.Style selecting the prefab set.
 * SetGameObject picks a crown prefab and two distinct player prefabs for the current style. Draw
 * then instantiates the side symbols, the pieces, the neon objects and recounts both scores, and
 * may reload the scene when the odd-index cells are all free. DeleteAll parks piece objects off
 * the board and fills gameObjectsPlayer1 and gameObjectsPlayer2 with them, and Draw01 later moves
 * those same objects back onto cells instead of instantiating new ones. WinSpriteCall marks every
 * cell where a player shares a crown.
 */
using UnityEngine;

public class Drawing : MonoBehaviour {

	/// <summary>
	/// Prefab chosen by SetGameObject from Crown1 to Crown12 and instantiated by Draw on every cell
	/// coded 1, 2 or 4.
	/// </summary>
	public GameObject crown;
	/// <summary>
	/// Crown1 to Crown4 serve Style 1, Crown5 to Crown8 Style 2 and Crown9 to Crown12 Style 3;
	/// SetGameObject picks one of the four within the current style.
	/// </summary>
	public GameObject Crown1;
	public GameObject Crown2;
	public GameObject Crown3;
	public GameObject Crown4;
	public GameObject Crown5;
	public GameObject Crown6;
	public GameObject Crown7;
	public GameObject Crown8;
	public GameObject Crown9;
	public GameObject Crown10;
	public GameObject Crown11;
	public GameObject Crown12;
	public GameObject Win;
	public GameObject Neon;
	public GameObject Neon2;
	public GameObject ChipNeon;
	public GameObject NeonFade;
	public GameObject player1;
	public GameObject player2;
	public GameObject player1Simbol;
	public GameObject player2Simbol;
	/// <summary>
	/// Static, so the prefabs chosen by SetGameObject are shared by every Drawing instance and stay
	/// set until SetGameObject runs again.
	/// </summary>
	public static GameObject Player1;
	public static GameObject Player2;
	/// <summary>
	/// Holds the same array object as SetGame.NumberArray, indexed [x, y]; Draw's summary lists the
	/// cell codes.
	/// </summary>
	public int[,] numberArray;
	public Transform player1Simbol1;
	public Transform player2Simbol2;
	
	/// <summary>
	/// Button1 to Button8 serve Style 1, Button9 to Button16 Style 2 and Button17 to Button24 Style
	/// 3.
	/// </summary>
	public GameObject Button1;
	public GameObject Button2;
	public GameObject Button3;
	public GameObject Button4;
	public GameObject Button5;
	public GameObject Button6;
	public GameObject Button7;
	public GameObject Button8;
	public GameObject Button9;
	public GameObject Button10;
	public GameObject Button11;
	public GameObject Button12;
	public GameObject Button13;
	public GameObject Button14;
	public GameObject Button15;
	public GameObject Button16;
	public GameObject Button17;
	public GameObject Button18;
	public GameObject Button19;
	public GameObject Button20;
	public GameObject Button21;
	public GameObject Button22;
	public GameObject Button23;
	public GameObject Button24;

	/// <summary>
	/// Assigned by DeleteAll from the player1 and player2 tag searches and reused by Draw01, which
	/// indexes them by the order in which it meets player cells.
	/// </summary>
	public GameObject[] gameObjectsPlayer1;
	public GameObject[] gameObjectsPlayer2;
	public GameObject[] gameObjects;
	public Vector3 MyPosition;
	/// <summary>
	/// Draw raises this to 0.7, 0.8 or 0.9 for the larger boards and does not set it back, so a
	/// later 5x5 draw in the same instance keeps the larger value.
	/// </summary>
	public float myScale = 0.5f;



	/// <summary>
	/// Picks one random crown and two different random player prefabs from the block that belongs
	/// to MainMenu.Style; a Style outside 1 to 3 leaves the previous choices unchanged.
	/// </summary>
	public void SetGameObject () {
		// The int overload of Random.Range excludes its maximum, so ran is 1 to 4.
		int ran = Random.Range( 1, 5 );
		switch (ran) {
		case 1:
			if (MainMenu.Style == 1) {
				crown = Crown1;
			}
			if (MainMenu.Style == 2) {
				crown = Crown5;
			}
			if (MainMenu.Style == 3) {
				crown = Crown9;
			}
			break ;
		case 2:
			if (MainMenu.Style == 1) {
				crown = Crown2;
			}
			if (MainMenu.Style == 2) {
				crown = Crown6;
			}
			if (MainMenu.Style == 3) {
				crown = Crown10;
			}
			break ;
		case 3:
			if (MainMenu.Style == 1) {
				crown = Crown3;
			}
			if (MainMenu.Style == 2) {
				crown = Crown7;
			}
			if (MainMenu.Style == 3) {
				crown = Crown11;
			}
			break;
		case 4:
			if (MainMenu.Style == 1) {
				crown = Crown4;
			}
			if (MainMenu.Style == 2) {
				crown = Crown8;
			}
			if (MainMenu.Style == 3) {
				crown = Crown12;
			}
			break;
		}
		// ran1 and ran2 are 1 to 8, and ran2 is redrawn until it differs, so the two players never
		// receive the same button.
		int ran1 = Random.Range( 1, 9 );
		int ran2;
		do {
			ran2 = Random.Range( 1, 9 );
		} while( ran2 == ran1 );
		// Case n takes the nth button of the style's block of eight, e.g. Style 2 with ran1 = 3
		// gives Button11 (8 + 3).
		switch (ran1) {
		case 1:
			if (MainMenu.Style == 1) {
				Player1 = Button1;
			}
			if (MainMenu.Style == 2) {
				Player1 = Button9;
			}
			if (MainMenu.Style == 3) {
				Player1 = Button17;
			}
			break ;
		case 2:
			if (MainMenu.Style == 1) {
				Player1 = Button2;
			}
			if (MainMenu.Style == 2) {
				Player1 = Button10;
			}
			if (MainMenu.Style == 3) {
				Player1 = Button18;
			}
			break ;
		case 3:
			if (MainMenu.Style == 1) {
				Player1 = Button3;
			}
			if (MainMenu.Style == 2) {
				Player1 = Button11;
			}
			if (MainMenu.Style == 3) {
				Player1 = Button19;
			}
			break;
		case 4:
			if (MainMenu.Style == 1) {
				Player1 = Button4;
			}
			if (MainMenu.Style == 2) {
				Player1 = Button12;
			}
			if (MainMenu.Style == 3) {
				Player1 = Button20;
			}
			break;
		case 5:
			if (MainMenu.Style == 1) {
				Player1 = Button5;
			}
			if (MainMenu.Style == 2) {
				Player1 = Button13;
			}
			if (MainMenu.Style == 3) {
				Player1 = Button21;
			}
			break;
		case 6:
			if (MainMenu.Style == 1) {
				Player1 = Button6;
			}
			if (MainMenu.Style == 2) {
				Player1 = Button14;
			}
			if (MainMenu.Style == 3) {
				Player1 = Button22;
			}
			break;
		case 7:
			if (MainMenu.Style == 1) {
				Player1 = Button7;
			}
			if (MainMenu.Style == 2) {
				Player1 = Button15;
			}
			if (MainMenu.Style == 3) {
				Player1 = Button23;
			}
			break;
		case 8:
			if (MainMenu.Style == 1) {
				Player1 = Button8;
			}
			if (MainMenu.Style == 2) {
				Player1 = Button16;
			}
			if (MainMenu.Style == 3) {
				Player1 = Button24;
			}
			break;
		}
		// Same mapping as for Player1, applied to the distinct ran2.
		switch (ran2) {
		case 1:
			if (MainMenu.Style == 1) {
				Player2 = Button1;
			}
			if (MainMenu.Style == 2) {
				Player2 = Button9;
			}
			if (MainMenu.Style == 3) {
				Player2 = Button17;
			}
			break ;
		case 2:
			if (MainMenu.Style == 1) {
				Player2 = Button2;
			}
			if (MainMenu.Style == 2) {
				Player2 = Button10;
			}
			if (MainMenu.Style == 3) {
				Player2 = Button18;
			}
			break ;
		case 3:
			if (MainMenu.Style == 1) {
				Player2 = Button3;
			}
			if (MainMenu.Style == 2) {
				Player2 = Button11;
			}
			if (MainMenu.Style == 3) {
				Player2 = Button19;
			}
			break;
		case 4:
			if (MainMenu.Style == 1) {
				Player2 = Button4;
			}
			if (MainMenu.Style == 2) {
				Player2 = Button12;
			}
			if (MainMenu.Style == 3) {
				Player2 = Button20;
			}
			break;
		case 5:
			if (MainMenu.Style == 1) {
				Player2 = Button5;
			}
			if (MainMenu.Style == 2) {
				Player2 = Button13;
			}
			if (MainMenu.Style == 3) {
				Player2 = Button21;
			}
			break;
		case 6:
			if (MainMenu.Style == 1) {
				Player2 = Button6;
			}
			if (MainMenu.Style == 2) {
				Player2 = Button14;
			}
			if (MainMenu.Style == 3) {
				Player2 = Button22;
			}
			break;
		case 7:
			if (MainMenu.Style == 1) {
				Player2 = Button7;
			}
			if (MainMenu.Style == 2) {
				Player2 = Button15;
			}
			if (MainMenu.Style == 3) {
				Player2 = Button23;
			}
			break;
		case 8:
			if (MainMenu.Style == 1) {
				Player2 = Button8;
			}
			if (MainMenu.Style == 2) {
				Player2 = Button16;
			}
			if (MainMenu.Style == 3) {
				Player2 = Button24;
			}
			break;
		}
	}


	/// <summary>
	/// Draw needs SetGame's board first and SetGameObject run before it, because it
	/// instantiates the static Player1, Player2 and crown. Cell values: 1 crown only, 2 crown with
	/// player 1, 3 player 1 only, 4 crown with player 2, 5 player 2 only, 0 empty.
	/// </summary>
	public void Draw () {
		// Array assignment copies only the reference, so later changes made through
		// SetGame.NumberArray are visible here too.
		numberArray = SetGame.NumberArray;
		// Landscape screens place the two player symbols at the lower left and portrait screens at
		// the upper right; offsets and scale grow with board size.
		if (Screen.width > Screen.height) {
			if (MainMenu.MoreGames == 1) {
				player1Simbol = (GameObject)Instantiate (Player1, new Vector3(-3.15f, -1.82f, 0), Quaternion.identity) ;
				// Tagging lets other code locate these side symbols separately from the pieces on
				// the board.
				player1Simbol.tag = "player1simbol";
				player1Simbol1 = player1Simbol.transform;
				player1Simbol1.transform.localScale = new Vector3 (myScale, myScale, 1);
				player2Simbol = (GameObject)Instantiate (Player2, new Vector3 (-3.15f, -2.3f, 0), Quaternion.identity) ;
				player2Simbol.tag = "player2simbol";
				player2Simbol2 = player2Simbol.transform;
				player2Simbol2.transform.localScale = new Vector3 (myScale, myScale, 1);
			}
			if (MainMenu.MoreGames == 2) {
				myScale = 0.7f;
				player1Simbol = (GameObject)Instantiate (Player1, new Vector3(-4.2f, -2.52f, 0), Quaternion.identity) ;
				player1Simbol.tag = "player1simbol";
				player1Simbol1 = player1Simbol.transform;
				player1Simbol1.transform.localScale = new Vector3 (myScale, myScale, 1);
				player2Simbol = (GameObject)Instantiate (Player2, new Vector3 (-4.2f, -3.19f, 0), Quaternion.identity) ;
				player2Simbol.tag = "player2simbol";
				player2Simbol2 = player2Simbol.transform;
				player2Simbol2.transform.localScale = new Vector3 (myScale, myScale, 1);
			}
			if (MainMenu.MoreGames == 3) {
				myScale = 0.9f;
				player1Simbol = (GameObject)Instantiate (Player1, new Vector3(-5.65f, -3.25f, 0), Quaternion.identity) ;
				player1Simbol.tag = "player1simbol";
				player1Simbol1 = player1Simbol.transform;
				player1Simbol1.transform.localScale = new Vector3 (myScale, myScale, 1);
				player2Simbol = (GameObject)Instantiate (Player2, new Vector3 (-5.65f, -4.08f, 0), Quaternion.identity) ;
				player2Simbol.tag = "player2simbol";
				player2Simbol2 = player2Simbol.transform;
				player2Simbol2.transform.localScale = new Vector3 (myScale, myScale, 1);
			}
		} else {
			if (MainMenu.MoreGames == 1) {
				player1Simbol = (GameObject)Instantiate (Player1, new Vector3(2.28f, 2.76f, 0), Quaternion.identity) ;
				player1Simbol.tag = "player1simbol";
				player1Simbol1 = player1Simbol.transform;
				player1Simbol1.transform.localScale = new Vector3 (myScale, myScale, 1);
				player2Simbol = (GameObject)Instantiate (Player2, new Vector3 (2.28f, 3.2f, 0), Quaternion.identity) ;
				player2Simbol.tag = "player2simbol";
				player2Simbol2 = player2Simbol.transform;
				player2Simbol2.transform.localScale = new Vector3 (myScale, myScale, 1);
			}
			if (MainMenu.MoreGames == 2) {
				myScale = 0.7f;
				player1Simbol = (GameObject)Instantiate (Player1, new Vector3(3.13f, 3.85f, 0), Quaternion.identity) ;
				player1Simbol.tag = "player1simbol";
				player1Simbol1 = player1Simbol.transform;
				player1Simbol1.transform.localScale = new Vector3 (myScale, myScale, 1);
				player2Simbol = (GameObject)Instantiate (Player2, new Vector3 (3.13f, 4.47f, 0), Quaternion.identity) ;
				player2Simbol.tag = "player2simbol";
				player2Simbol2 = player2Simbol.transform;
				player2Simbol2.transform.localScale = new Vector3 (myScale, myScale, 1);
			}
			if (MainMenu.MoreGames == 3) {
				myScale = 0.8f;
				player1Simbol = (GameObject)Instantiate (Player1, new Vector3(3.925f, 4.95f, 0), Quaternion.identity) ;
				player1Simbol.tag = "player1simbol";
				player1Simbol1 = player1Simbol.transform;
				player1Simbol1.transform.localScale = new Vector3 (myScale, myScale, 1);
				player2Simbol = (GameObject)Instantiate (Player2, new Vector3 (3.95f, 5.65f, 0), Quaternion.identity) ;
				player2Simbol.tag = "player2simbol";
				player2Simbol2 = player2Simbol.transform;
				player2Simbol2.transform.localScale = new Vector3 (myScale, myScale, 1);
			}
		}
		// The board side is 3 + 2 * MoreGames: 5, 7 or 9. oddCells is the count of odd-index cells,
		// ((side - 1) / 2) squared: 4, 9 or 16.
		int tableSize = 5;
		if (MainMenu.MoreGames == 2)
						tableSize = 7;
				if (MainMenu.MoreGames == 3)
						tableSize = 9;
				// oddCells is compared with freeOddCells to detect when every odd-row, odd-column
				// cell is free.
				int oddCells = 0;
		int freeOddCells = 0;
		if (MainMenu.MoreGames == 1)
						oddCells = 4;
				if (MainMenu.MoreGames == 2)
						oddCells = 9;
				if (MainMenu.MoreGames == 3)
						oddCells = 16;
				// Scans every cell, and for each empty (0) or crown-only (1) cell at an odd row
				// and odd column, freeOddCells goes up by one.
				for (int j1=0; j1<tableSize; j1++) {
						for (int j2=0; j2<tableSize; j2++) {
								if (numberArray [j1, j2] == 1 || numberArray [j1, j2] == 0) {
										if (MainMenu.MoreGames == 1) {
												if (j1 == 1 && j2 == 1) {
														freeOddCells++;
												}
												if (j1 == 1 && j2 == 3) {
														freeOddCells++;
												}
												if (j1 == 3 && j2 == 1) {
														freeOddCells++;
												}
												if (j1 == 3 && j2 == 3) {
														freeOddCells++;
												}
										}
										if (MainMenu.MoreGames == 2) {
												if (j1 == 1 && j2 == 1) {
														freeOddCells++;
												}
												if (j1 == 1 && j2 == 3) {
														freeOddCells++;
												}
												if (j1 == 1 && j2 == 5) {
														freeOddCells++;
												}
												if (j1 == 3 && j2 == 1) {
														freeOddCells++;
												}
												if (j1 == 3 && j2 == 3) {
														freeOddCells++;
												}
												if (j1 == 3 && j2 == 5) {
														freeOddCells++;
												}
												if (j1 == 5 && j2 == 1) {
														freeOddCells++;
												}
												if (j1 == 5 && j2 == 3) {
														freeOddCells++;
												}
												if (j1 == 5 && j2 == 5) {
														freeOddCells++;
												}
										}
										if (MainMenu.MoreGames == 3) {
												if (j1 == 1 && j2 == 1) {
														freeOddCells++;
												}
												if (j1 == 1 && j2 == 3) {
														freeOddCells++;
												}
												if (j1 == 1 && j2 == 5) {
														freeOddCells++;
												}
												if (j1 == 1 && j2 == 7) {
														freeOddCells++;
												}
												if (j1 == 3 && j2 == 1) {
														freeOddCells++;
												}
												if (j1 == 3 && j2 == 3) {
														freeOddCells++;
												}
												if (j1 == 3 && j2 == 5) {
														freeOddCells++;
												}
												if (j1 == 3 && j2 == 7) {
														freeOddCells++;
												}
												if (j1 == 5 && j2 == 1) {
														freeOddCells++;
												}
												if (j1 == 5 && j2 == 3) {
														freeOddCells++;
												}
												if (j1 == 5 && j2 == 5) {
														freeOddCells++;
												}
												if (j1 == 5 && j2 == 7) {
														freeOddCells++;
												}
												if (j1 == 7 && j2 == 1) {
														freeOddCells++;
												}
												if (j1 == 7 && j2 == 3) {
														freeOddCells++;
												}
												if (j1 == 7 && j2 == 5) {
														freeOddCells++;
												}
												if (j1 == 7 && j2 == 7) {
														freeOddCells++;
												}
										}
								// Checked right after each free cell is counted; e.g. on 5x5, once
								// (1,1), (1,3), (3,1) and (3,3) are all coded 0 or 1 the count
								// reaches 4, ScoreDown is set and the scene is reloaded.
								if (freeOddCells == oddCells) {
									BehaviourScript.ScoreDown = true;	
									// Scene name follows board size (1, 7x7, 9x9) plus a suffix
									// for Style 2 (Casino) or Style 3 (Gold).
									if (MainMenu.MoreGames == 1 && MainMenu.Style == 1)
										Application.LoadLevel ("1");	
									if (MainMenu.MoreGames == 1 && MainMenu.Style == 2)
										Application.LoadLevel ("1Casino");	
									if (MainMenu.MoreGames == 1 && MainMenu.Style == 3)
										Application.LoadLevel ("1Gold");	
									if (MainMenu.MoreGames == 2 && MainMenu.Style == 1)
										Application.LoadLevel ("7x7");	
									if (MainMenu.MoreGames == 2 && MainMenu.Style == 2)
										Application.LoadLevel ("7x7Casino");	
									if (MainMenu.MoreGames == 2 && MainMenu.Style == 3)
										Application.LoadLevel ("7x7Gold");	
									if (MainMenu.MoreGames == 3 && MainMenu.Style == 1)
										Application.LoadLevel ("9x9");	
									if (MainMenu.MoreGames == 3 && MainMenu.Style == 2)
										Application.LoadLevel ("9x9Casino");	
									if (MainMenu.MoreGames == 3 && MainMenu.Style == 3)
										Application.LoadLevel ("9x9Gold");	
								}
						}
								// World position centres the board on the origin: x = j1 - 1 -
								// MoreGames, so on 7x7 (MoreGames 2) index 0 maps to -3 and index
								// 6 maps to 3.
								if (numberArray [j1, j2] == 1) {
										Instantiate (crown, new Vector3 (j1 - 1 - MainMenu.MoreGames, j2 - 1 - MainMenu.MoreGames, 0),
												Quaternion.identity);
								}
								// Code 2 stacks a crown and a player 1 piece on the same cell;
								// code 4 does the same for player 2.
								if (numberArray [j1, j2] == 2) {
										Instantiate (crown, new Vector3 (j1 - 1 - MainMenu.MoreGames, j2 - 1 - MainMenu.MoreGames, 0),
												Quaternion.identity);
										player1 = (GameObject)Instantiate (Player1, new Vector3 (j1 - 1 - MainMenu.MoreGames, j2 - 1 - MainMenu.MoreGames, 0),
												Quaternion.identity);
										// The player1 and player2 tags are what DeleteAll later
										// searches for to collect these pieces.
										player1.tag = "player1";
								}
								if (numberArray [j1, j2] == 3) {
										player1 = (GameObject)Instantiate (Player1, new Vector3 (j1 - 1 - MainMenu.MoreGames, j2 - 1 - MainMenu.MoreGames, 0),
												Quaternion.identity);
										player1.tag = "player1";
								}
								if (numberArray [j1, j2] == 4) {
										Instantiate (crown, new Vector3 (j1 - 1 - MainMenu.MoreGames, j2 - 1 - MainMenu.MoreGames, 0),
												Quaternion.identity);
										player2 = (GameObject)Instantiate (Player2, new Vector3 (j1 - 1 - MainMenu.MoreGames, j2 - 1 - MainMenu.MoreGames, 0),
												Quaternion.identity);
										player2.tag = "player2";
								}
								if (numberArray [j1, j2] == 5) {
										player2 = (GameObject)Instantiate (Player2, new Vector3 (j1 - 1 - MainMenu.MoreGames, j2 - 1 - MainMenu.MoreGames, 0),
												Quaternion.identity);
										player2.tag = "player2";
								}
						}
				}
 		// neonCount is 10, 20 or 34 by board size; each pass creates one Neon at y 82 and one
 		// Neon2 at y 83, both above the playing area.
 		int neonCount = 10;
		if (MainMenu.MoreGames == 2)  neonCount = 20;
		if (MainMenu.MoreGames == 3)  neonCount = 34;
		for (int j=0; j<neonCount; j++) {
			Instantiate (Neon, new Vector3 (1f, 82f, 0), Quaternion.identity);
			// The tag is set on the Neon reference itself, not on the returned instance, and
			// Instantiate copies whatever tag the source carries at that moment.
			Neon.tag = "NeonTag";
			Instantiate (Neon2, new Vector3 (1f, 83f, 0), Quaternion.identity);
				Neon2.tag = "Neon2Tag";		
		}
		// Scores restart at zero and count only cells coded 2 (player 1 on a crown) and 4 (player
		// 2 on a crown); the reversed scan order does not change the totals.
		Score.Player1Score = 0;
		Score.Player2Score = 0;
		for (int j1=tableSize-1; j1>-1; j1--) {
			for (int j2=tableSize-1; j2>-1; j2--) {
					if (numberArray [j2, j1] == 2) {
					Score.Player1Score++;
					}
					if (numberArray [j2, j1] == 4) {
					Score.Player2Score++;
					}
			}
		}
	}


	/// <summary>
	/// Moves existing piece objects onto the board instead of creating them: the kth player 1 cell
	/// (code 2 or 3) in scan order gets gameObjectsPlayer1[k], and player 2 cells use k1 the same
	/// way. Each array must hold at least as many objects as there are such cells, or indexing
	/// throws. Crowns are not touched here.
	/// </summary>
	public void Draw01 () {

		numberArray = SetGame.NumberArray;
		int k = 0;
		int k1 = 0;
		int tableSize = 5;
		if (MainMenu.MoreGames == 2)
			tableSize = 7;
		if (MainMenu.MoreGames == 3)
			tableSize = 9;
		for (int j1=0; j1<tableSize; j1++) {
			for (int j2=0; j2<tableSize; j2++) {
					if (numberArray [j1, j2] == 2) {
					// Same centring as Draw, so a reused piece lands exactly where a newly
					// instantiated one would.
					gameObjectsPlayer1 [k].transform.position = new Vector3 (j1 - 1 - MainMenu.MoreGames, j2 - 1 - MainMenu.MoreGames, 0);
					gameObjectsPlayer1 [k].tag = "player1";
							k++;
					}
					if (numberArray [j1, j2] == 3) {
					gameObjectsPlayer1 [k].transform.position = new Vector3 (j1 - 1 - MainMenu.MoreGames, j2 - 1 - MainMenu.MoreGames, 0);
					gameObjectsPlayer1 [k].tag = "player1";
							k++;
					}
					if (numberArray [j1, j2] == 4) {
					gameObjectsPlayer2 [k1].transform.position = new Vector3 (j1 - 1 - MainMenu.MoreGames, j2 - 1 - MainMenu.MoreGames, 0);
					gameObjectsPlayer2 [k1].tag = "player2";
							k1++;
					}
					if (numberArray [j1, j2] == 5) {
					gameObjectsPlayer2 [k1].transform.position = new Vector3 (j1 - 1 - MainMenu.MoreGames, j2 - 1 - MainMenu.MoreGames, 0);
					gameObjectsPlayer2 [k1].tag = "player2";
							k1++;
					}
			}
		}
	}	
	
	/// <summary>
	/// Places a Win object on every cell coded 2 or 4. The array is read as [j2, j1] and x comes
	/// from j2, so positions match Draw's mapping despite the swapped loop order.
	/// </summary>
	public void WinSpriteCall () {
		numberArray = SetGame.NumberArray;	
		int tableSize = 5;
		if (MainMenu.MoreGames == 2)
			tableSize = 7;
		if (MainMenu.MoreGames == 3)
			tableSize = 9;
		for (int j1=tableSize-1; j1>-1; j1--) {
			for (int j2=tableSize-1; j2>-1; j2--) {
					if (numberArray [j2, j1] == 2 || numberArray [j2, j1] == 4) {
							Instantiate (Win, new Vector3 (j2 - 1 - MainMenu.MoreGames, j1 - 1 - MainMenu.MoreGames, 0),
									Quaternion.identity);
					}
			}
		}
	}

	/// <summary>
	/// Clears the board for the next draw: pieces are parked off-board for reuse, neon objects are
	/// retagged and moved away, chips are destroyed, and fading copies mark where neon and chips
	/// were.
	/// </summary>
	public void DeleteAll () {
		gameObjectsPlayer1 = GameObject.FindGameObjectsWithTag("player1");
		for(int i = 0; i < gameObjectsPlayer1.Length; i++){
				// Pieces are lined up at x = index, at y 80 for player 1 and y 81 for player 2,
				// keeping them alive for Draw01.
				gameObjectsPlayer1[i].transform.position = new Vector3(i, 80, 0);
		}
		gameObjectsPlayer2 = GameObject.FindGameObjectsWithTag("player2");
		for(int i = 0; i < gameObjectsPlayer2.Length; i++){
				gameObjectsPlayer2[i].transform.position = new Vector3(i, 81, 0);
		}
		// Each Neon object leaves a NeonFade copy at its former position, then moves to y 83 and
		// is retagged NeonTag so this search no longer finds it.
		gameObjects = GameObject.FindGameObjectsWithTag("Neon");
		for(int i = 0; i < gameObjects.Length; i++){
			MyPosition = gameObjects[i].transform.position;
				gameObjects[i].transform.position = new Vector3(1, 83, 0);
				gameObjects[i].tag = "NeonTag";
			// The fade prefab is tagged Finish before cloning so that every copy carries that tag
			// and is caught by the last loop.
			NeonFade.tag = "Finish";
			Instantiate (NeonFade, new Vector3 (MyPosition.x, MyPosition.y, 0),
				Quaternion.identity);
		}
		
		// Neon2 objects are moved to y 82 and retagged Neon2Tag.
		gameObjects = GameObject.FindGameObjectsWithTag("Neon2");
		for(int i = 0; i < gameObjects.Length; i++){
				gameObjects[i].transform.position = new Vector3(1, 82, 0);
				gameObjects[i].tag = "Neon2Tag";
		}
		// Chips are removed outright, each replaced by a Finish-tagged fade at the same spot.
		gameObjects = GameObject.FindGameObjectsWithTag("Chip");
		for(int i = 0; i < gameObjects.Length; i++){
			MyPosition = gameObjects[i].transform.position;
			NeonFade.tag = "Finish";
			Instantiate (NeonFade, new Vector3 (MyPosition.x, MyPosition.y, 0),
			             Quaternion.identity);
				Destroy(gameObjects[i]);
		}
		// Every Finish-tagged object, including the fades spawned above, is destroyed after one
		// second.
		gameObjects = GameObject.FindGameObjectsWithTag("Finish");
		for(int i = 0; i < gameObjects.Length; i++){
			Destroy(gameObjects[i], 1f);
			
		}
	
}
}
