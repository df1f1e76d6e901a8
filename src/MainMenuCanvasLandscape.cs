/*
 * Shows this canvas only when the screen is wider than tall, checked once in Start. Awake hides it
 * first, so a square screen leaves it off.
 */
using UnityEngine;



public class MainMenuCanvasLandscape : MonoBehaviour
{
    Canvas CanvasLandscape;

    void Awake()
    {
        CanvasLandscape = GetComponent<Canvas>();
        CanvasLandscape.enabled = false;
    }

    // Use this for initialization
    void Start()
    {


        if ((Screen.width) > (Screen.height))
        {
            CanvasLandscape.enabled = true;
        }
        else { CanvasLandscape.enabled = false; }

    }
}
