/*
 * Builds a fresh random board when the scene starts. It picks a square side from
 * MainMenu.MoreGames (5, 7 or 9), tints the camera background at random, then fills the shared
 * static NumberArray with codes 1 to 5 in three passes driven by MainMenu.GameOption. The first
 * pass puts GameOption 1s on empty cells. The second turns some 1s into 2s and fills empty cells
 * with 3s, and the third does the same with 4s and 5s. Only then are the two Drawing references
 * called. Timer reads MyTimer and PauseTest from here and writes MyTimer back.
 */
using UnityEngine;

public class SetGame : MonoBehaviour {

    /// <summary>
    /// Board cells are indexed [x, y], where 0 means empty and 1 to 5 are the codes placed in
    /// Awake. The field is static, so every script sees the same array, and each Awake replaces it
    /// with a new one, dropping the previous board.
    /// </summary>
    public static int[,] NumberArray = null;
    /// <summary>
    /// Elapsed play time in seconds. Timer starts from this value in its Awake and stores its
    /// running total back here on each fixed step, so the count carries across Timer instances.
    /// </summary>
    public static float MyTimer;
    public static int Moves;
    /// <summary>
    /// While true, Timer stops advancing the clock.
    /// </summary>
    public static bool PauseTest;
    public static string OrientationChange;
    /// <summary>
    /// Both Drawing fields must be assigned in the Inspector before Awake runs, otherwise the two
    /// calls at the end of Awake throw a NullReferenceException.
    /// </summary>
    public Drawing DrawCall;
    public Drawing SetGameObject01;

    /// <summary>
    /// Runs once when the object loads. Its steps go in order: size, background, fill, then
    /// drawing, so the drawing calls see a complete board.
    /// </summary>
    void Awake() {
        // Only a strictly wider screen counts as "Landscape"; a square screen, where width equals
        // height, gets "Portret".
        if (Screen.width > Screen.height) {
            OrientationChange = "Landscape";
        }
        else {
            OrientationChange = "Portret";
        }



        // MoreGames 2 gives side 7, 3 gives side 9, and any other value keeps side 5. The fill
        // blocks below use the fixed ranges 5, 7 and 9 rather than side, so they must be kept in
        // step with these numbers.
        int side = 5;
        if (MainMenu.MoreGames == 2) {
            side = 7;
        }
        if (MainMenu.MoreGames == 3) {
            side = 9;
        }
        // A new int array starts with every cell at 0, which every placement loop below treats as
        // empty.
        NumberArray = new int[side, side];


        // Set Color BackGround
        int colorPick = Random.Range(1, 16);
        // Random.Range with int arguments excludes the upper bound, so colorPick is 1..15 and each
        // case here is reachable exactly once; adding a colour means raising 16 as well.
        switch (colorPick) {
            case 15:
                // Each channel is a 0–255 value divided by 255 to fit Color's 0–1 range. The
                // fourth argument, alpha, is 0 in every case.
                Camera.main.GetComponent<Camera>().backgroundColor = new Color(235f / 255f, 181f / 255f, 157f / 255f, 0f / 255f);
                break;
            case 12:
                Camera.main.GetComponent<Camera>().backgroundColor = new Color(253f / 255f, 181f / 255f, 171f / 255f, 0f / 255f);
                break;
            case 13:
                Camera.main.GetComponent<Camera>().backgroundColor = new Color(255f / 255f, 194f / 255f, 200f / 255f, 0f / 255f);
                break;
            case 14:
                Camera.main.GetComponent<Camera>().backgroundColor = new Color(221f / 255f, 182f / 255f, 151f / 255f, 0f / 255f);
                break;
            case 11:
                Camera.main.GetComponent<Camera>().backgroundColor = new Color(255f / 255f, 200f / 255f, 150f / 255f, 0f / 255f);
                break;
            case 6:
                Camera.main.GetComponent<Camera>().backgroundColor = new Color(231f / 255f, 213f / 255f, 137f / 255f, 0f / 255f);
                break;
            case 7:
                Camera.main.GetComponent<Camera>().backgroundColor = new Color(205f / 255f, 208f / 255f, 139f / 255f, 0f / 255f);
                break;
            case 8:
                Camera.main.GetComponent<Camera>().backgroundColor = new Color(130f / 255f, 206f / 255f, 181f / 255f, 0f / 255f);
                break;
            case 9:
                Camera.main.GetComponent<Camera>().backgroundColor = new Color(158f / 255f, 204f / 255f, 156f / 255f, 0f / 255f);
                break;
            case 10:
                Camera.main.GetComponent<Camera>().backgroundColor = new Color(148f / 255f, 214f / 255f, 219f / 255f, 0f / 255f);
                break;
            case 1:
                Camera.main.GetComponent<Camera>().backgroundColor = new Color(164f / 255f, 181f / 255f, 221f / 255f, 0f / 255f);
                break;
            case 2:
                Camera.main.GetComponent<Camera>().backgroundColor = new Color(193f / 255f, 164f / 255f, 221f / 255f, 0f / 255f);
                break;
            case 3:
                Camera.main.GetComponent<Camera>().backgroundColor = new Color(173f / 255f, 164f / 255f, 221f / 255f, 0f / 255f);
                break;
            case 4:
                Camera.main.GetComponent<Camera>().backgroundColor = new Color(215f / 255f, 174f / 255f, 221f / 255f, 0f / 255f);
                break;
            case 5:
                Camera.main.GetComponent<Camera>().backgroundColor = new Color(221f / 255f, 161f / 255f, 183f / 255f, 0f / 255f);
                break;
        }

        // ii counts successful placements starting from 1, so "while (ii < N + 1)" places exactly
        // N items. moreBlue also starts at 1 and counts conversions of 1-cells. Only one mode
        // block below runs, so modes 2 and 3 depend on these starting values for their first pass.
        int ii = 1;
        int x, y;
        int moreBlue = 1;

        if (MainMenu.MoreGames == 1) {
            // This is rejection sampling: random cells are tried until an empty one turns up.
            // GameOption must therefore be at most 25 for the loop to end.
            while (ii < MainMenu.GameOption + 1) {
                // Random.Range with int arguments excludes the upper bound, so 0..4 covers exactly
                // the 5×5 indices.
                x = Random.Range(0, 5);
                y = Random.Range(0, 5);
                // A cell that is already set is skipped without counting, so no cell is used
                // twice.
                if (NumberArray[x, y] == 0) {
                    NumberArray[x, y] = 1;
                    ii++;
                }
            }

            ii = 1;
            moreBlue = 1;

            // The second pass runs until ten more placements are counted (ii goes from 1 to 11).
            // Turning a 1 into a 2 and putting a 3 in an empty cell both count, so the 2s and 3s
            // always total ten. ii only moves inside the branches for GameOption 5 to 10, so one
            // of those values is required here.
            while (ii < 11) {
                x = Random.Range(0, 5);
                y = Random.Range(0, 5);
                // For GameOption 5 there are no conversions, only ten 3s on empty cells. With five
                // 1s, that leaves 10 empty cells, and the third pass fills them all with 5s, so
                // the 25-cell board ends full.
                if (MainMenu.GameOption == 5) {
                    if (NumberArray[x, y] == 0) {
                        NumberArray[x, y] = 3;
                        ii++;
                    }
                }
                if (MainMenu.GameOption == 10) {
                    // moreBlue is not reset between outer iterations, so this inner loop finishes
                    // its three conversions (moreBlue 1 → 4) on the first iteration. Later
                    // iterations only try one random cell for a 3. Example for GameOption 10: 10
                    // ones; then 3 twos and 7 threes; then 3 fours and 7 fives. That uses 24 of
                    // the 25 cells.
                    while (moreBlue < 4) {
                        x = Random.Range(0, 5);
                        y = Random.Range(0, 5);
                        // Only cells holding 1 are converted, so a pick that lands on any other
                        // code is dropped and tried again.
                        if (NumberArray[x, y] == 1) {
                            NumberArray[x, y] = 2;
                            moreBlue++;
                            ii++;
                        }
                    }
                    // After the inner loop x and y still point at the last converted cell,
                    // which now holds 2, so on the first outer iteration this check fails and only
                    // later random picks add 3s.
                    if (NumberArray[x, y] == 0) {
                        NumberArray[x, y] = 3;
                        ii++;
                    }
                }

                // For GameOption 8 or 9, two 1s become 2s (moreBlue climbs to 3) and eight 3s are
                // added, which gives the pass its ten placements.
                if (MainMenu.GameOption == 9 || MainMenu.GameOption == 8) {
                    while (moreBlue < 3) {
                        x = Random.Range(0, 5);
                        y = Random.Range(0, 5);
                        if (NumberArray[x, y] == 1) {
                            NumberArray[x, y] = 2;
                            moreBlue++;
                            ii++;
                        }
                    }
                    if (NumberArray[x, y] == 0) {
                        NumberArray[x, y] = 3;
                        ii++;
                    }
                }
                // For GameOption 6 or 7, one 1 becomes a 2 and nine 3s are added.
                if (MainMenu.GameOption == 7 || MainMenu.GameOption == 6) {
                    while (moreBlue < 2) {
                        x = Random.Range(0, 5);
                        y = Random.Range(0, 5);
                        if (NumberArray[x, y] == 1) {
                            NumberArray[x, y] = 2;
                            moreBlue++;
                            ii++;
                        }
                    }
                    if (NumberArray[x, y] == 0) {
                        NumberArray[x, y] = 3;
                        ii++;
                    }
                }
            }            

            // The third pass repeats the second with the same counts per GameOption, but converted
            // 1s become 4 and empty cells get 5. It has to run after the second pass: cells
            // already holding 2 or 3 are neither 1 nor 0, so they are never picked again.
            ii = 1;
            moreBlue = 1;
            while (ii < 11) {
                x = Random.Range(0, 5);
                y = Random.Range(0, 5);
                if (MainMenu.GameOption == 5) {
                    if (NumberArray[x, y] == 0) {
                        NumberArray[x, y] = 5;
                        ii++;
                    }
                }
                if (MainMenu.GameOption == 10) {
                    while (moreBlue < 4) {
                        x = Random.Range(0, 5);
                        y = Random.Range(0, 5);
                        if (NumberArray[x, y] == 1) {
                            NumberArray[x, y] = 4;
                            moreBlue++;
                            ii++;
                        }
                    }
                    // As in the second pass, x and y still point at the cell just turned into 4,
                    // so this first check fails and later iterations place the 5s.
                    if (NumberArray[x, y] == 0) {
                        NumberArray[x, y] = 5;
                        ii++;
                    }
                }

                if (MainMenu.GameOption == 9 || MainMenu.GameOption == 8) {
                    while (moreBlue < 3) {
                        x = Random.Range(0, 5);
                        y = Random.Range(0, 5);
                        if (NumberArray[x, y] == 1) {
                            NumberArray[x, y] = 4;
                            moreBlue++;
                            ii++;
                        }
                    }
                    if (NumberArray[x, y] == 0) {
                        NumberArray[x, y] = 5;
                        ii++;
                    }
                }
                if (MainMenu.GameOption == 7 || MainMenu.GameOption == 6) {
                    while (moreBlue < 2) {
                        x = Random.Range(0, 5);
                        y = Random.Range(0, 5);
                        if (NumberArray[x, y] == 1) {
                            NumberArray[x, y] = 4;
                            moreBlue++;
                            ii++;
                        }
                    }
                    if (NumberArray[x, y] == 0) {
                        NumberArray[x, y] = 5;
                        ii++;
                    }
                }
            }
        }


        // Mode 2 uses the 7×7 board with ii and moreBlue still at 1. GameOption must be at most 49
        // for the first loop to end.
        if (MainMenu.MoreGames == 2) {
            while (ii < MainMenu.GameOption + 1) {
                x = Random.Range(0, 7);
                y = Random.Range(0, 7);
                if (NumberArray[x, y] == 0) {
                    NumberArray[x, y] = 1;
                    ii++;
                }
            }
            ii = 1;
            moreBlue = 1;
            // Each pass counts twenty placements (ii goes from 1 to 21). Every branch converts at
            // least one 1, and ii only moves in them, so GameOption must be 10, 12, 14, 16, 18 or
            // 20. Conversions run from one for 10 up to six for 20, and 3s fill the rest of the
            // twenty.
            while (ii < 21) {
                x = Random.Range(0, 7);
                y = Random.Range(0, 7);
                // Example for GameOption 20: 20 ones; six become 2s and 14 threes are added. The
                // next pass turns six more 1s into 4s and adds 14 fives, filling 48 of the 49
                // cells.
                if (MainMenu.GameOption == 20) {
                    while (moreBlue < 7) {
                        x = Random.Range(0, 7);
                        y = Random.Range(0, 7);
                        if (NumberArray[x, y] == 1) {
                            NumberArray[x, y] = 2;
                            moreBlue++;
                            ii++;
                        }
                    }
                    if (NumberArray[x, y] == 0) {
                        NumberArray[x, y] = 3;
                        ii++;
                    }
                }

                // For GameOption 18, five 1s become 2s (moreBlue 1 → 6), then fifteen 3s follow.
                if (MainMenu.GameOption == 18) {
                    while (moreBlue < 6) {
                        x = Random.Range(0, 7);
                        y = Random.Range(0, 7);
                        if (NumberArray[x, y] == 1) {
                            NumberArray[x, y] = 2;
                            moreBlue++;
                            ii++;
                        }
                    }
                    if (NumberArray[x, y] == 0) {
                        NumberArray[x, y] = 3;
                        ii++;
                    }
                }
                // For GameOption 16, four conversions and sixteen 3s.
                if (MainMenu.GameOption == 16) {
                    while (moreBlue < 5) {
                        x = Random.Range(0, 7);
                        y = Random.Range(0, 7);
                        if (NumberArray[x, y] == 1) {
                            NumberArray[x, y] = 2;
                            moreBlue++;
                            ii++;
                        }
                    }
                    if (NumberArray[x, y] == 0) {
                        NumberArray[x, y] = 3;
                        ii++;
                    }
                }

                // For GameOption 14, three conversions and seventeen 3s.
                if (MainMenu.GameOption == 14) {
                    while (moreBlue < 4) {
                        x = Random.Range(0, 7);
                        y = Random.Range(0, 7);
                        if (NumberArray[x, y] == 1) {
                            NumberArray[x, y] = 2;
                            moreBlue++;
                            ii++;
                        }
                    }
                    if (NumberArray[x, y] == 0) {
                        NumberArray[x, y] = 3;
                        ii++;
                    }
                }
                // For GameOption 12, two conversions and eighteen 3s.
                if (MainMenu.GameOption == 12) {
                    while (moreBlue < 3) {
                        x = Random.Range(0, 7);
                        y = Random.Range(0, 7);
                        if (NumberArray[x, y] == 1) {
                            NumberArray[x, y] = 2;
                            moreBlue++;
                            ii++;
                        }
                    }
                    if (NumberArray[x, y] == 0) {
                        NumberArray[x, y] = 3;
                        ii++;
                    }
                }
                // For GameOption 10, one conversion and nineteen 3s.
                if (MainMenu.GameOption == 10) {
                    while (moreBlue < 2) {
                        x = Random.Range(0, 7);
                        y = Random.Range(0, 7);
                        if (NumberArray[x, y] == 1) {
                            NumberArray[x, y] = 2;
                            moreBlue++;
                            ii++;
                        }
                    }
                    if (NumberArray[x, y] == 0) {
                        NumberArray[x, y] = 3;
                        ii++;
                    }
                }
            }

            // Same counts as the pass above, but converted 1s become 4 and empty cells get 5. It
            // must come second so the 2s and 3s are never picked again.
            ii = 1;
            moreBlue = 1;
            while (ii < 21) {
                x = Random.Range(0, 7);
                y = Random.Range(0, 7);
                if (MainMenu.GameOption == 20) {
                    while (moreBlue < 7) {
                        x = Random.Range(0, 7);
                        y = Random.Range(0, 7);
                        if (NumberArray[x, y] == 1) {
                            NumberArray[x, y] = 4;
                            moreBlue++;
                            ii++;
                        }
                    }
                    if (NumberArray[x, y] == 0) {
                        NumberArray[x, y] = 5;
                        ii++;
                    }
                }

                if (MainMenu.GameOption == 18) {
                    while (moreBlue < 6) {
                        x = Random.Range(0, 7);
                        y = Random.Range(0, 7);
                        if (NumberArray[x, y] == 1) {
                            NumberArray[x, y] = 4;
                            moreBlue++;
                            ii++;
                        }
                    }
                    if (NumberArray[x, y] == 0) {
                        NumberArray[x, y] = 5;
                        ii++;
                    }
                }
                if (MainMenu.GameOption == 16) {
                    while (moreBlue < 5) {
                        x = Random.Range(0, 7);
                        y = Random.Range(0, 7);
                        if (NumberArray[x, y] == 1) {
                            NumberArray[x, y] = 4;
                            moreBlue++;
                            ii++;
                        }
                    }
                    if (NumberArray[x, y] == 0) {
                        NumberArray[x, y] = 5;
                        ii++;
                    }
                }

                if (MainMenu.GameOption == 14) {
                    while (moreBlue < 4) {
                        x = Random.Range(0, 7);
                        y = Random.Range(0, 7);
                        if (NumberArray[x, y] == 1) {
                            NumberArray[x, y] = 4;
                            moreBlue++;
                            ii++;
                        }
                    }
                    if (NumberArray[x, y] == 0) {
                        NumberArray[x, y] = 5;
                        ii++;
                    }
                }
                if (MainMenu.GameOption == 12) {
                    while (moreBlue < 3) {
                        x = Random.Range(0, 7);
                        y = Random.Range(0, 7);
                        if (NumberArray[x, y] == 1) {
                            NumberArray[x, y] = 4;
                            moreBlue++;
                            ii++;
                        }
                    }
                    if (NumberArray[x, y] == 0) {
                        NumberArray[x, y] = 5;
                        ii++;
                    }
                }
                if (MainMenu.GameOption == 10) {
                    while (moreBlue < 2) {
                        x = Random.Range(0, 7);
                        y = Random.Range(0, 7);
                        if (NumberArray[x, y] == 1) {
                            NumberArray[x, y] = 4;
                            moreBlue++;
                            ii++;
                        }
                    }
                    if (NumberArray[x, y] == 0) {
                        NumberArray[x, y] = 5;
                        ii++;
                    }
                }
            }
        }


        // Mode 3 uses the 9×9 board. GameOption must be at most 81 for the first loop to end.
        if (MainMenu.MoreGames == 3) {
            while (ii < MainMenu.GameOption + 1) {
                x = Random.Range(0, 9);
                y = Random.Range(0, 9);
                if (NumberArray[x, y] == 0) {
                    NumberArray[x, y] = 1;
                    ii++;
                }
            }
            ii = 1;
            moreBlue = 1;
            // Each pass counts thirty-four placements (ii goes from 1 to 35). GameOption 11 and 13
            // convert nothing and only add 3s. For 17, 22, 28 and 34, the inner loops convert 2,
            // 5, 8 and 11 ones, and 3s make up the rest. ii moves only for these six values.
            while (ii < 35) {
                x = Random.Range(0, 9);
                y = Random.Range(0, 9);

                // With 13 ones, 34 threes and then 34 fives fill all 81 cells exactly. With 11
                // ones, two cells stay 0.
                if (MainMenu.GameOption == 11 || MainMenu.GameOption == 13) {
                    if (NumberArray[x, y] == 0) {
                        NumberArray[x, y] = 3;
                        ii++;
                    }
                }

                // Example for GameOption 34: moreBlue climbs from 1 to 12, giving 11 twos, plus 23
                // threes. The next pass adds 11 fours and 23 fives, leaving 12 ones and 80 of the
                // 81 cells filled.
                if (MainMenu.GameOption == 34) {
                    while (moreBlue < 12) {
                        x = Random.Range(0, 9);
                        y = Random.Range(0, 9);
                        if (NumberArray[x, y] == 1) {
                            NumberArray[x, y] = 2;
                            moreBlue++;
                            ii++;
                        }
                    }
                    if (NumberArray[x, y] == 0) {
                        NumberArray[x, y] = 3;
                        ii++;
                    }
                }
                if (MainMenu.GameOption == 28) {
                    while (moreBlue < 9) {
                        x = Random.Range(0, 9);
                        y = Random.Range(0, 9);
                        if (NumberArray[x, y] == 1) {
                            NumberArray[x, y] = 2;
                            moreBlue++;
                            ii++;
                        }
                    }
                    if (NumberArray[x, y] == 0) {
                        NumberArray[x, y] = 3;
                        ii++;
                    }
                }
                if (MainMenu.GameOption == 22) {
                    while (moreBlue < 6) {
                        x = Random.Range(0, 9);
                        y = Random.Range(0, 9);
                        if (NumberArray[x, y] == 1) {
                            NumberArray[x, y] = 2;
                            moreBlue++;
                            ii++;
                        }
                    }
                    if (NumberArray[x, y] == 0) {
                        NumberArray[x, y] = 3;
                        ii++;
                    }
                }
                if (MainMenu.GameOption == 17) {
                    while (moreBlue < 3) {
                        x = Random.Range(0, 9);
                        y = Random.Range(0, 9);
                        if (NumberArray[x, y] == 1) {
                            NumberArray[x, y] = 2;
                            moreBlue++;
                            ii++;
                        }
                    }
                    if (NumberArray[x, y] == 0) {
                        NumberArray[x, y] = 3;
                        ii++;
                    }
                }
            }

            ii = 1;
            moreBlue = 1;

            // Same counts as the pass above, with 4 and 5 in place of 2 and 3.
            while (ii < 35) {
                x = Random.Range(0, 9);
                y = Random.Range(0, 9);
                if (MainMenu.GameOption == 11 || MainMenu.GameOption == 13) {
                    if (NumberArray[x, y] == 0) {
                        NumberArray[x, y] = 5;
                        ii++;
                    }
                }

                if (MainMenu.GameOption == 34) {
                    while (moreBlue < 12) {
                        x = Random.Range(0, 9);
                        y = Random.Range(0, 9);
                        if (NumberArray[x, y] == 1) {
                            NumberArray[x, y] = 4;
                            moreBlue++;
                            ii++;
                        }
                    }
                    if (NumberArray[x, y] == 0) {
                        NumberArray[x, y] = 5;
                        ii++;
                    }
                }
                if (MainMenu.GameOption == 28) {
                    while (moreBlue < 9) {
                        x = Random.Range(0, 9);
                        y = Random.Range(0, 9);
                        if (NumberArray[x, y] == 1) {
                            NumberArray[x, y] = 4;
                            moreBlue++;
                            ii++;
                        }
                    }
                    if (NumberArray[x, y] == 0) {
                        NumberArray[x, y] = 5;
                        ii++;
                    }
                }
                if (MainMenu.GameOption == 22) {
                    while (moreBlue < 6) {
                        x = Random.Range(0, 9);
                        y = Random.Range(0, 9);
                        if (NumberArray[x, y] == 1) {
                            NumberArray[x, y] = 4;
                            moreBlue++;
                            ii++;
                        }
                    }
                    if (NumberArray[x, y] == 0) {
                        NumberArray[x, y] = 5;
                        ii++;
                    }
                }

                if (MainMenu.GameOption == 17) {
                    while (moreBlue < 3) {
                        x = Random.Range(0, 9);
                        y = Random.Range(0, 9);
                        if (NumberArray[x, y] == 1) {
                            NumberArray[x, y] = 4;
                            moreBlue++;
                            ii++;
                        }
                    }
                    if (NumberArray[x, y] == 0) {
                        NumberArray[x, y] = 5;
                        ii++;
                    }
                }
            }
        }

        // These calls come only after NumberArray is fully filled, so both Drawing objects work
        // from the final board; SetGameObject runs before Draw.
        SetGameObject01.SetGameObject();
        DrawCall.Draw();
    }

}
