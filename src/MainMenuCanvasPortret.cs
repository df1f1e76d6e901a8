/*
 * Mirrors the landscape check: Awake hides this canvas, and Start shows it when the screen is not
 * wider than tall, square screens included.
 */
using UnityEngine;


public class MainMenuCanvasPortret : MonoBehaviour
{
    Canvas CanvasPortret;

    void Awake()
    {
        CanvasPortret = GetComponent<Canvas>();
        CanvasPortret.enabled = false;
    }

    // Use this for initialization
    void Start()
    {
        
        if ((Screen.width) > (Screen.height))
        {
            CanvasPortret.enabled = false;
        }
        else { CanvasPortret.enabled = true; }

    }
}
