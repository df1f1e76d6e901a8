/*
 * Keeps static settings, such as MoreGames, GameOption and ClassicGame, that outlive scene loads.
 * It plays the menu music once and unpauses audio on Awake, and it adds a bottom banner on Start.
 */
using UnityEngine;


[RequireComponent(typeof(AudioSource))]

public class MainMenu : MonoBehaviour
{

    public static int GameOption;
    public AudioClip DorvedorPuzzleMusic;

    public static int ClassicGame = 4;
    public static string NameEdit = string.Empty;
    public static string Password = string.Empty;

    public static int MoreGames = 1;
    public static bool Achiev;
    public static int Style = 1;
    public static int Koef;

    void Awake()
    {

        GetComponent<AudioSource>().PlayOneShot(DorvedorPuzzleMusic, 0.6F);
        AudioListener.pause = false;

    }
    // Use this for initialization
    void Start()
    {
        StartApp.StartAppWrapper.addBanner(StartApp.StartAppWrapper.BannerType.AUTOMATIC, StartApp.StartAppWrapper.BannerPosition.BOTTOM);

    }


}
