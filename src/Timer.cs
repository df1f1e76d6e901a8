/*
 * Counts elapsed play time and shows it as hours, minutes and seconds in two identical sets of
 * Text fields. Awake resumes from SetGame.MyTimer. Each FixedUpdate first shows the values from
 * the previous step, then, while play continues, advances the total and saves it back to
 * SetGame.MyTimer.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour {
    //minutes
    float minutes = 0;
    //seconds
    float seconds = 0;
    //hour
    float hours = 0;

    //Text component UI
    public Text TextTimeSecund1;
    public Text TextTimeMinut1;
    public Text TextTimeHour1;

    public Text TextTimeSecund2;
    public Text TextTimeMinut2;
    public Text TextTimeHour2;

    public float MyTimer1;

    void Awake() {
        MyTimer1 = SetGame.MyTimer;
    }

    void FixedUpdate() {
        // The hour fields are written only from one hour onward; below that they keep whatever
        // text they already had.
        if (hours < 1) {
            TextTimeSecund1.text = "" + seconds.ToString("00.00");
            TextTimeMinut1.text = "" + minutes.ToString("00");

            TextTimeSecund2.text = "" + seconds.ToString("00.00");
            TextTimeMinut2.text = "" + minutes.ToString("00");
        }
        else {
            TextTimeHour1.text = "" + hours.ToString("0");
            TextTimeSecund1.text = "" + seconds.ToString("00.00");
            TextTimeMinut1.text = "" + minutes.ToString("00");

            TextTimeHour2.text = "" + hours.ToString("0");
            TextTimeSecund2.text = "" + seconds.ToString("00.00");
            TextTimeMinut2.text = "" + minutes.ToString("00");
        }

        // Timer continues, only if the game is not over
        if (SetGame.PauseTest == false && Score.Player1Score != MainMenu.GameOption && Score.Player2Score != MainMenu.GameOption) {                
            MyTimer1 += Time.deltaTime;
            // Example: 3725.5 s gives hours 1, minutes floor(125.5 / 60) = 2 and seconds 5.5,
            // which is shown as "05.50".
            hours = Mathf.Floor(MyTimer1 / 3600.0f);
            minutes = Mathf.Floor(MyTimer1 % 3600.0f / 60.0f);
            seconds = (MyTimer1 % 60.0f);

            SetGame.MyTimer = MyTimer1;
        }
    }

}
