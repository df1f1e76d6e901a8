/*
 * Whenever BehaviourScript.info is raised, shows a fixed message on two panels, plays the error
 * clip and clears the flag, then hides the panels after a countdown.
 */
using UnityEngine;

[RequireComponent (typeof (AudioSource))]
/// <summary>
/// the class shows error one
/// </summary>
public class Error1 : MonoBehaviour {

	public UnityEngine.UI.Text TextGameOptionsError1;
	public UnityEngine.UI.Text TextGameOptionsError2;
	public GameObject PanelGameOptionError1;
	public GameObject PanelGameOptionError2;
	public bool info1;
	public AudioClip Error;
	public float myErrorTimer = .5f;

	void Awake () {
		info1 = false;
	}



	void FixedUpdate () {
		if (BehaviourScript.info) {
			PanelGameOptionError1.gameObject.SetActive (true);
			PanelGameOptionError2.gameObject.SetActive (true);
			myErrorTimer = 10;
			TextGameOptionsError1.text = "YOU CAN'T MOVE A SINGLE BUTTON OR BUTTONS FROM THE MIDDLE OF A GROUP!";
			TextGameOptionsError2.text = "YOU CAN'T MOVE A SINGLE BUTTON OR BUTTONS FROM THE MIDDLE OF A GROUP!";
			GetComponent<AudioSource> ().PlayOneShot (Error, 0.8f);
			BehaviourScript.info = false;
			info1 = false;
		} else if (!info1) {
			// Each error resets the timer to 10, so the panels stay up about nine seconds; once it
			// drops below 0, info1 halts the countdown until the next error.
			if (myErrorTimer < 1) {
				PanelGameOptionError1.gameObject.SetActive (false);
				PanelGameOptionError2.gameObject.SetActive (false);
			}
			myErrorTimer -= Time.deltaTime;
			if (myErrorTimer < 0)
				info1 = true;
		}
	}
}
