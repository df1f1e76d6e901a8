/*
 * Switches the in-game UI between paused and playing. Pause and Play always set SetGame.PauseTest
 * and BehaviourScript.PauseNextBlockade together. Score ignores taps while the blocking flag is
 * set, and Menu1OriPort reapplies the paused look after a rotation. Play restores only the
 * controls of the current orientation and removes the banner that Pause added.
 */
using UnityEngine;
using StartApp;


public class PausePlay : MonoBehaviour {
	
	public GameObject PanelPause;
	public GameObject ButtonPause2;
	public GameObject ButtonExit2;
	public GameObject ButtonBack2;
	
	public GameObject ButtonPlay1;
	public GameObject ButtonPlay2;
	public GameObject ButtonPause1;
	public GameObject ButtonExit1;
	public GameObject ButtonBack1;
	
	public GameObject ButtonSound1;
	public GameObject ButtonSound2;
	public GameObject ButtonSoundOff1;
	public GameObject ButtonSoundOff2;
	
	
	public GameObject TextGameOptions1;
	public GameObject TextName1;
	public GameObject TextTargets11;
	public GameObject TextTargets12;
	
	
	
	public GameObject UnderBackgrLand2;
	public GameObject UnderBackgrPort032;
	
	
	
	/// <summary>
	/// Pauses play: adds the top banner, shows the pause panel and leaves only the resume button of
	/// the current orientation; Timer stops and Score makes no move while the flags are set.
	/// </summary>
	public void Pause () {
		
		// The top banner stays until Play removes it.
		StartApp.StartAppWrapper.addBanner(StartApp.StartAppWrapper.BannerType.AUTOMATIC, StartApp.StartAppWrapper.BannerPosition.TOP);
		
		PanelPause.gameObject.SetActive(true);
		
		ButtonPause1.gameObject.SetActive(false);
		ButtonBack1.gameObject.SetActive(false);
		ButtonExit1.gameObject.SetActive(false);
		ButtonSound1.gameObject.SetActive(false);
		ButtonSoundOff1.gameObject.SetActive(false);
		ButtonPause2.gameObject.SetActive(false);
		ButtonBack2.gameObject.SetActive(false);
		ButtonExit2.gameObject.SetActive(false);
		ButtonSound2.gameObject.SetActive(false);
		ButtonSoundOff2.gameObject.SetActive(false);
		
		TextGameOptions1.gameObject.SetActive(false);
		TextName1.gameObject.SetActive(false);
		TextTargets11.gameObject.SetActive(false);
		TextTargets12.gameObject.SetActive(false);
		UnderBackgrLand2.gameObject.SetActive(false);
		UnderBackgrPort032.gameObject.SetActive(false);
		
		// A square screen counts as portrait. The layout is chosen once here, so a rotation during
		// the pause is left to the orientation scripts.
		if((Screen.width > Screen.height))
		{
			ButtonPlay2.gameObject.SetActive(true);
		}
		else
		{
			ButtonPlay1.gameObject.SetActive(true);
		}
		SetGame.PauseTest = true;
		
		BehaviourScript.PauseNextBlockade = true;
	}
	
	public void Play () {
		
		// Hide the banner 
		StartApp.StartAppWrapper.removeBanner(StartApp.StartAppWrapper.BannerPosition.TOP);
		
		PanelPause.gameObject.SetActive(false);
		ButtonPlay1.gameObject.SetActive(false);
		ButtonPlay2.gameObject.SetActive(false);
		
		
		
		// The option texts come back in either orientation.
		TextGameOptions1.gameObject.SetActive(true);
		TextName1.gameObject.SetActive(true);
		TextTargets11.gameObject.SetActive(true);
		TextTargets12.gameObject.SetActive(true);
		
		
		// Same rule as in Pause: wider than tall means landscape, anything else means portrait.
		if((Screen.width > Screen.height))
		{
			UnderBackgrLand2.gameObject.SetActive(true);
			ButtonBack2.gameObject.SetActive(true);
			ButtonExit2.gameObject.SetActive(true);
			// The icon shown follows the global audio pause, so it matches the state
			// MenuLogic.SoundOnOff left it in.
			if (!AudioListener.pause)
			{
				ButtonSound2.gameObject.SetActive(true);
				ButtonSoundOff2.gameObject.SetActive(false);
			}
			else
			{
				ButtonSound2.gameObject.SetActive(false);
				ButtonSoundOff2.gameObject.SetActive(true);
			}
			ButtonPause2.gameObject.SetActive(true);
		}
		else
		{
			UnderBackgrPort032.gameObject.SetActive(true);
			ButtonPause1.gameObject.SetActive(true);
			ButtonBack1.gameObject.SetActive(true);
			ButtonExit1.gameObject.SetActive(true);
			if (!AudioListener.pause)
			{
				ButtonSound1.gameObject.SetActive(true);
				ButtonSoundOff1.gameObject.SetActive(false);
			}
			else
			{
				ButtonSound1.gameObject.SetActive(false);
				ButtonSoundOff1.gameObject.SetActive(true);
			}
		}
		// Clearing both flags lets Score accept taps again and stops Menu1OriPort from redrawing
		// the paused layout.
		SetGame.PauseTest = false;
		
		BehaviourScript.PauseNextBlockade = false;
	}
	
	
}
