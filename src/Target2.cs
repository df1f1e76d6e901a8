/*
 * Each fixed step, writes player two's score over the MainMenu.GameOption target into the attached
 * Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class Target2 : MonoBehaviour {
    Text TextTargets2; //Text component UI

    void Awake() {
        TextTargets2 = GetComponent<Text>();
    }
    void FixedUpdate() {
        TextTargets2.text = "" + Score.Player2Score + "/" + MainMenu.GameOption;
    }
}
