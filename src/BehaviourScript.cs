using UnityEngine;

/// <summary>
/// Lets the player choose the group to move: a click on the piece that leads a group puts the chip
/// on it, lights the free cells it can move to and marks the rest of the group.
/// </summary>
public class BehaviourScript : MonoBehaviour {
	
	public static bool info = false;
	public static bool ChipTest = false;
	public static bool ScoreDown = false;
	public static bool PauseNextBlockade = false;
	
	public GameObject ChipNeon;
	public Drawing DrawCall01;
	public Drawing DestroyChipNeon;
	
	private int[,] numberArray;
	
	/// <summary>
	/// A click on a piece tagged "player1" or "player2" clears the earlier choice and chooses anew.
	/// </summary>
	void Update () {
		if( Input.GetMouseButtonDown (0) && !PauseNextBlockade){
			RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
			if (hit.collider != null && (hit.collider.gameObject.tag == "player1" || hit.collider.gameObject.tag == "player2"))
			{
				// The cell is read before Draw01, which may put another piece object on it.
				int pieceX = Mathf.RoundToInt(hit.collider.transform.position.x) + 1 + MainMenu.MoreGames;
				int pieceY = Mathf.RoundToInt(hit.collider.transform.position.y) + 1 + MainMenu.MoreGames;
				DestroyChipNeon.DeleteAll();
				ChipTest = false;
				DrawCall01.Draw01();
				ChooseGroup(pieceX, pieceY);
			}
		}
	}
	
	/// <summary>
	/// In each direction the piece leads its group when the cell behind it holds a piece (2 to 5)
	/// and the cell ahead is free (0 or 1). The targets are the free cells ahead up to the next
	/// piece or the edge; the group is the run of pieces behind it up to a free cell or the edge,
	/// as Score.StartScore moves it.
	/// </summary>
	void ChooseGroup (int pieceX, int pieceY) {
		int side = 5;
		if(MainMenu.MoreGames == 2) side = 7;
		if(MainMenu.MoreGames == 3) side = 9;
		numberArray = SetGame.NumberArray;
		int[] stepX = { 1, -1, 0, 0 };
		int[] stepY = { 0, 0, 1, -1 };
		bool chosen = false;
		GameObject[] neons = GameObject.FindGameObjectsWithTag("NeonTag");
		GameObject[] neons2 = GameObject.FindGameObjectsWithTag("Neon2Tag");
		int neon = 0;
		int neon2 = 0;
		
		for(int d = 0; d < 4; d++)
		{
			int aheadX = pieceX + stepX[d];
			int aheadY = pieceY + stepY[d];
			int behindX = pieceX - stepX[d];
			int behindY = pieceY - stepY[d];
			if(!OnBoard(aheadX, aheadY, side) || !OnBoard(behindX, behindY, side)) continue;
			if(numberArray[aheadX, aheadY] > 1 || numberArray[behindX, behindY] < 2) continue;
			
			chosen = true;
			while(OnBoard(aheadX, aheadY, side) && numberArray[aheadX, aheadY] < 2)
			{
				neons[neon].transform.position = new Vector3(aheadX - 1 - MainMenu.MoreGames, aheadY - 1 - MainMenu.MoreGames, 0);
				neons[neon].tag = "Neon";
				neon++;
				aheadX += stepX[d];
				aheadY += stepY[d];
			}
			while(OnBoard(behindX, behindY, side) && numberArray[behindX, behindY] > 1)
			{
				neons2[neon2].transform.position = new Vector3(behindX - 1 - MainMenu.MoreGames, behindY - 1 - MainMenu.MoreGames, 0);
				neons2[neon2].tag = "Neon2";
				neon2++;
				behindX -= stepX[d];
				behindY -= stepY[d];
			}
		}
		
		if(!chosen)
		{
			// A single piece, one in the middle of its group or an end with no free cell ahead:
			// Error1 shows the message.
			info = true;
			return;
		}
		GameObject chip = (GameObject)Instantiate(ChipNeon, new Vector3(pieceX - 1 - MainMenu.MoreGames, pieceY - 1 - MainMenu.MoreGames, 0), Quaternion.identity);
		chip.tag = "Chip";
		ChipTest = true;
	}
	
	bool OnBoard (int x, int y, int side) {
		return x > -1 && x < side && y > -1 && y < side;
	}
}
