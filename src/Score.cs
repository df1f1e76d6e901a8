/*
 * Plays one move on the board per tap and keeps an undo history. A tap on a Neon-tagged collider
 * records its position and runs StartScore. StartScore turns the Chip and Neon positions into
 * board indices and shifts the run of pieces behind the chip toward the Neon in
 * SetGame.NumberArray. It then counts the move, redraws, appends a snapshot to StringBackList and
 * recounts both scores. Back rebuilds the board from that history. PauseNextBlockade stops both
 * moves and undo.
 */
using UnityEngine;

[RequireComponent (typeof(AudioSource))]
public class Score : MonoBehaviour {
	
	
	public GameObject ChipNeon;
	public Vector3 MyPosition1;
	private GameObject[] gameObjects;
	public static float WinScore = 0; 
	public static bool NextLevelTrue = false;
	/// <summary>
	/// The undo history is a string of side×side digit snapshots, one character per cell, so it
	/// depends on every cell value being a single digit.
	/// </summary>
	public static string StringBackList = string.Empty;
	private string LocalBackList;
	
	public GameObject NeonFade;
	
	
	/// <summary>
	/// Counts of cells holding 2 and of cells holding 4, recounted from the whole board after each
	/// move or undo.
	/// </summary>
	public static int Player1Score = 0;
	public static int Player2Score = 0;
	/// <summary>
	/// Lets the win sprite fire only once per Score instance, while NextLevelTrue is raised on
	/// every winning count.
	/// </summary>
	private bool WinSpriteBool;
	public bool TouchOrClick = false;
	private int[,] numberArray;
	public Drawing DrawCall01;
	public Drawing DestroyChipNeon;
	public Drawing WinSpriteCall01;
	
	public  AudioClip Moves;
	
	void Update () {
		if( Input.GetMouseButtonDown (0)){
			// A zero-length ray at the tap's world point returns the 2D collider under it, if
			// there is one; only Neon-tagged hits start a move.
			RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
			if (hit.collider != null)
			{
				gameObjects = GameObject.FindGameObjectsWithTag("Neon");
				for (int i = 0; i <  gameObjects.Length; ++i)
				{
					if (hit.collider.gameObject == gameObjects[i].gameObject)
					{
						
						MyPosition1 = hit.collider.transform.position;
						
						TouchOrClick = true;
						StartScore();
						break;
						
					}
				}
				
			}
		}
	}
	
	/// <summary>
	/// The back button: drops the last snapshot of StringBackList and puts the one before it back on
	/// the board; with fewer than two snapshots nothing changes. SetGame.Moves stays as it is.
	/// </summary>
	public void Back () {
		int side = 5;
		if(MainMenu.MoreGames == 2) side = 7;
		if(MainMenu.MoreGames == 3) side = 9;
		// Two snapshots are needed, because the last one equals the current board and the one
		// before it is what gets restored. E.g. on 5×5 with 75 digits, 25 are dropped and digits
		// 25–49 are loaded.
		if(!BehaviourScript.PauseNextBlockade && StringBackList.Length >= 2*side*side)
		{
			StringBackList = StringBackList.Substring(0, StringBackList.Length - side*side);
			string LastBoard = StringBackList.Substring(StringBackList.Length - side*side);
			numberArray = SetGame.NumberArray;
			Player1Score = 0;
			Player2Score = 0;
			// Digit k × side + l is cell [k, l], as StartScore writes them.
			for(int k= 0; k<side; k++)
				for(int l=0; l<side; l++)
			{
				// Subtracting '0' turns each character back into its cell value, and both scores
				// are recounted along the way.
				numberArray[k,l] = LastBoard[k*side+l] - '0';
				if(numberArray[k,l] == 2) Player1Score ++;
				if(numberArray[k,l] == 4) Player2Score ++;
			}
			DestroyChipNeon.DeleteAll();
			BehaviourScript.ChipTest = false;
			DrawCall01.Draw01();
		}
	}
	
	void StartScore () {
		if(TouchOrClick)
		{	
			if(!BehaviourScript.PauseNextBlockade)
			{
				// World coordinates become indices by adding 1 + MoreGames, which is (side − 1) /
				// 2: on 7×7, x from −3 to 3 maps to 0 to 6.
				int chipFor01AX = Mathf.RoundToInt(GameObject.FindGameObjectWithTag("Chip").transform.position.x) + 1 + MainMenu.MoreGames;
				int chipFor01AY = Mathf.RoundToInt(GameObject.FindGameObjectWithTag("Chip").transform.position.y) + 1 + MainMenu.MoreGames;
				
				int neonFor01AX = Mathf.RoundToInt(MyPosition1.x) + 1 + MainMenu.MoreGames;
				int neonFor01AY = Mathf.RoundToInt(MyPosition1.y) + 1 + MainMenu.MoreGames;
				int i;
				int j;
				int distance;
				int side = 5;
				if(MainMenu.MoreGames == 2) side = 7;
				if(MainMenu.MoreGames == 3) side = 9;
				
				numberArray = SetGame.NumberArray;
				LocalBackList = string.Empty;
				// When the history is empty, the board before the move is stored too. With the
				// snapshot appended after the move, Back then has a board to return to.
				if(StringBackList == string.Empty)
				{         		
				for(int k= 0; k<side; k++)
					for(int l=0; l<side; l++)
				{
					LocalBackList += numberArray[k,l].ToString();
				}
				}
				
				// Neon in the chip's row, at higher x. The run ends at the first cell holding 0 or
				// 1 behind the chip, or at index 0 if there is none. Each piece from the chip back
				// to that cell moves distance cells toward the Neon, chip first, so each lands on
				// a cell just vacated. E.g. row [1,2,4,0,0] with the chip at 2 and the Neon at 4
				// becomes [1,1,1,3,5].
				if(chipFor01AY == neonFor01AY && neonFor01AX > chipFor01AX )
				{
					distance =  neonFor01AX - chipFor01AX;
					int runEnd = 0;
					for(i=chipFor01AX; i>-1; i--)
					{
						if(numberArray[i,neonFor01AY] == 0 || numberArray[i,neonFor01AY] == 1)
						{
							runEnd = i;
							break;
						}
						
					}
					
					for(i=chipFor01AX; i > runEnd-1; i--)
					{
						if(numberArray[i,neonFor01AY] != 0 && numberArray[i,neonFor01AY] != 1 )
						{
							// Moving onto a 0: a 3 or 5 moves as it is and leaves a 0, while a 2
							// or 4 becomes a 3 or 5 and leaves a 1. So 2 and 4 are the two piece
							// kinds on a 1 cell, 3 and 5 the same kinds on a 0 cell, and the cell
							// value stays behind when the piece leaves.
							if(numberArray[i+distance,neonFor01AY] == 0)
							{
								if(numberArray[i,neonFor01AY] == 3 || numberArray[i,neonFor01AY] == 5)
								{
									numberArray[i+distance,neonFor01AY] = numberArray[i,neonFor01AY];
									numberArray[i,neonFor01AY] = 0;
								}
								else
								{
									
									numberArray[i+distance,neonFor01AY] = numberArray[i,neonFor01AY]+1;
									numberArray[i,neonFor01AY] = 1;
								}
							}
							// Moving onto a 1: a 3 or 5 becomes a 2 or 4 and leaves a 0, while a 2
							// or 4 moves as it is and leaves a 1. After the branch above, the
							// target holds a piece, so at most one branch acts, and a target
							// already holding a piece blocks the move.
							if(numberArray[i+distance,neonFor01AY] == 1)
							{
								if(numberArray[i,neonFor01AY] == 3 || numberArray[i,neonFor01AY] == 5)
								{
									numberArray[i+distance,neonFor01AY] = numberArray[i,neonFor01AY]-1;
									numberArray[i,neonFor01AY] = 0;
								}
								else
								{
									
									numberArray[i+distance,neonFor01AY] = numberArray[i,neonFor01AY];
									numberArray[i,neonFor01AY] = 1;
								}
							}
							
						}
					}
					
				}
				
				
				
				
				
				// Mirror of the case above: the Neon is at lower x, and the run extends toward
				// higher x, ending at side − 1 by default.
				if(chipFor01AY == neonFor01AY && neonFor01AX < chipFor01AX )
				{
					int runEnd = side - 1;
					distance = chipFor01AX - neonFor01AX;
					
					for(i= chipFor01AX; i<side; i++)
					{
						if(numberArray[i,neonFor01AY] == 0 || numberArray[i,neonFor01AY] == 1)
						{
							runEnd = i;
							break;
						}
						
					}
					
					for(i=chipFor01AX; i<runEnd+1; i++)
					{
						if(numberArray[i,neonFor01AY] != 0 && numberArray[i,neonFor01AY] != 1)
						{
							if(numberArray[i-distance,neonFor01AY] == 0)
							{
								
								if(numberArray[i,neonFor01AY] == 3 || numberArray[i,neonFor01AY] == 5)
								{
									numberArray[i-distance,neonFor01AY] = numberArray[i,neonFor01AY];
									numberArray[i,neonFor01AY] = 0;
								}
								else
								{
									
									numberArray[i-distance,neonFor01AY] = numberArray[i,neonFor01AY]+1;
									numberArray[i,neonFor01AY] = 1;
								}
							}
							if(numberArray[i-distance,neonFor01AY] == 1)
							{
								if(numberArray[i,neonFor01AY] == 3 || numberArray[i,neonFor01AY] == 5)
								{
									
									numberArray[i-distance,neonFor01AY] = numberArray[i,neonFor01AY]-1;
									numberArray[i,neonFor01AY] = 0;
								}
								else
								{
									
									numberArray[i-distance,neonFor01AY] = numberArray[i,neonFor01AY];
									numberArray[i,neonFor01AY] = 1;
								}
							}
						}
					}
				}
				
				
				
				// The same rules along a column, with the Neon at higher y.
				if(chipFor01AX == neonFor01AX && neonFor01AY > chipFor01AY )
				{
					
					distance = neonFor01AY - chipFor01AY;
					int runEnd = 0;
					for(j=chipFor01AY; j>-1; j--)
					{
						if(numberArray[neonFor01AX,j] == 0 || numberArray[neonFor01AX,j] == 1)
						{
							runEnd = j;
							break;
						}
						
					}
					
					
					for(j=chipFor01AY; j > runEnd-1; j--)
					{
						if(numberArray[neonFor01AX,j] != 0 && numberArray[neonFor01AX,j] != 1 )
						{
							if(numberArray[neonFor01AX,j+distance] == 0)
							{
								if(numberArray[neonFor01AX,j] == 3 || numberArray[neonFor01AX,j] == 5)
								{
									numberArray[neonFor01AX,j+distance] = numberArray[neonFor01AX,j];
									numberArray[neonFor01AX,j] = 0;
								}
								else
								{
									
									numberArray[neonFor01AX,j+distance] = numberArray[neonFor01AX,j]+1;
									numberArray[neonFor01AX,j] = 1;
								}
							}
							if(numberArray[neonFor01AX,j+distance] == 1)
							{
								if(numberArray[neonFor01AX,j] == 3 || numberArray[neonFor01AX,j] == 5)
								{
									
									numberArray[neonFor01AX,j+distance] = numberArray[neonFor01AX,j]-1;
									numberArray[neonFor01AX,j] = 0;
								}
								else
								{
									
									numberArray[neonFor01AX,j+distance] = numberArray[neonFor01AX,j];
									numberArray[neonFor01AX,j] = 1;
								}
							}
							
						}
					}
				}
				
				
				// Column case with the Neon at lower y; the run extends toward higher y, ending at
				// side − 1 by default.
				if(chipFor01AX == neonFor01AX && neonFor01AY < chipFor01AY )
				{
					int runEnd = side - 1;
					distance = chipFor01AY - neonFor01AY;
					
					for(j=chipFor01AY; j<side; j++)
					{
						if(numberArray[neonFor01AX,j] == 0 || numberArray[neonFor01AX,j] == 1)
						{
							runEnd = j;
							break;
						}
						
					}
					
					for(j=chipFor01AY; j<runEnd+1; j++)
					{
						
						if(numberArray[neonFor01AX,j] != 0 && numberArray[neonFor01AX,j] != 1)
						{			
							
							if(numberArray[neonFor01AX,j-distance] == 0)
							{
								if(numberArray[neonFor01AX,j] == 3 || numberArray[neonFor01AX,j] == 5)
								{
									
									numberArray[neonFor01AX,j-distance] = numberArray[neonFor01AX,j];
									numberArray[neonFor01AX,j] = 0;
								}
								else
								{
									
									numberArray[neonFor01AX,j-distance] = numberArray[neonFor01AX,j]+1;
									numberArray[neonFor01AX,j] = 1;
								}
								
							}
							if(numberArray[neonFor01AX,j-distance] == 1)
							{
								if(numberArray[neonFor01AX,j] == 3 || numberArray[neonFor01AX,j] == 5)
								{
									
									numberArray[neonFor01AX,j-distance] = numberArray[neonFor01AX,j]-1;
									numberArray[neonFor01AX,j] = 0;
								}
								else
								{
									
									numberArray[neonFor01AX,j-distance] = numberArray[neonFor01AX,j];
									numberArray[neonFor01AX,j] = 1;
								}
								
							}
						}
					}
				}
				// A Neon that shares neither row nor column with the chip changes no cell, yet the
				// steps below still count a move and add a snapshot.
				SetGame.NumberArray = numberArray;
				DestroyChipNeon.DeleteAll();
				SetGame.Moves ++;
				
				BehaviourScript.ChipTest = false;
				BehaviourScript.ScoreDown = true;
				DrawCall01.Draw01();
				
				// Each move appends one flattened snapshot of side×side digits, e.g. 25 on 5×5,
				// which the back button can step through.
				for(int k= 0; k<side; k++)
					for(int l=0; l<side; l++)
				{
					LocalBackList += numberArray[k,l].ToString();
				}
				StringBackList += LocalBackList;
				
				GetComponent<AudioSource>().PlayOneShot(Moves, 0.8f);
				
				Player1Score = 0;
				Player2Score = 0;
				
				for(j=side-1; j>-1; j--)
					for(i=side-1; i>-1; i--)
				{
					if(numberArray[i,j] == 2)
					{
						Player1Score ++;
					}
					if(numberArray[i,j] == 4) 
					{
						Player2Score ++;
					}
				}
				
				// A win needs either count to equal the target exactly, e.g. GameOption 11 with 11
				// cells holding 2.
				if(Player1Score == MainMenu.GameOption || Player2Score == MainMenu.GameOption)
				{
					if(!WinSpriteBool)
					{
						WinSpriteBool = true;
						WinSpriteCall01.WinSpriteCall();
					}
					NextLevelTrue = true;
				}
			}
		}
		
	}
}
