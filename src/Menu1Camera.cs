/*
 * Sets the orthographic camera size from MoreGames and the screen shape, on Awake and again on
 * every fixed step, so a rotation is picked up. On Start it removes the bottom banner and loads an
 * ad.
 */
using UnityEngine;


public class Menu1Camera : MonoBehaviour
{

    void Awake()
    {
        if ((Screen.width) > (Screen.height))
        {
            if (MainMenu.MoreGames == 1) GetComponent<Camera>().orthographicSize = 3.0F;
            if (MainMenu.MoreGames == 2) GetComponent<Camera>().orthographicSize = 4.0F;
            if (MainMenu.MoreGames == 3) GetComponent<Camera>().orthographicSize = 5.0F;
        }
        else
        {
            // Portrait sizes are the landscape ones times 1.6 (3.0 to 4.8, 4.0 to 6.4, 5.0 to
            // 8.0), and a square screen takes this branch. A MoreGames value outside 1 to 3 leaves
            // the size unchanged.
            if (MainMenu.MoreGames == 1) GetComponent<Camera>().orthographicSize = 4.8F;
            if (MainMenu.MoreGames == 2) GetComponent<Camera>().orthographicSize = 6.4F;
            if (MainMenu.MoreGames == 3) GetComponent<Camera>().orthographicSize = 8.0F;
        }

    }


    void Start()
    {
        StartApp.StartAppWrapper.removeBanner(StartApp.StartAppWrapper.BannerPosition.BOTTOM);
        StartApp.StartAppWrapper.loadAd();

    }

    void FixedUpdate()
    {

        if ((Screen.width) > (Screen.height))
        {
            if (MainMenu.MoreGames == 1) GetComponent<Camera>().orthographicSize = 3.0F;
            if (MainMenu.MoreGames == 2) GetComponent<Camera>().orthographicSize = 4.0F;
            if (MainMenu.MoreGames == 3) GetComponent<Camera>().orthographicSize = 5.0F;
        }
        else
        {
            if (MainMenu.MoreGames == 1) GetComponent<Camera>().orthographicSize = 4.8F;
            if (MainMenu.MoreGames == 2) GetComponent<Camera>().orthographicSize = 6.4F;
            if (MainMenu.MoreGames == 3) GetComponent<Camera>().orthographicSize = 8.0F;
        }
    }

}
