/*
 * Each fixed step, writes player one's score over the MainMenu.GameOption target into the attached
 * Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class Target1 : MonoBehaviour {
    Text TextTargets1; //Text component UI

    void Awake() {
        TextTargets1 = GetComponent<Text>();
    }
    void FixedUpdate() {
        TextTargets1.text = "" + Score.Player1Score + "/" + MainMenu.GameOption;
    }

}
