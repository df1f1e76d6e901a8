/*
 * Toggles the global audio pause from a button and shows the sound-disabled image exactly while
 * audio is paused.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuLogic : MonoBehaviour {
	
	public Image ImageSoundEnab;
	public Image ImageSoundDis;
	public GameObject ButtonSoundOnOff;
	
	public void SoundOnOff()
	{
		
		if(AudioListener.pause)
		{
			
			AudioListener.pause = false;
			ImageSoundDis.gameObject.SetActive(false);
		}
		else
		{
			AudioListener.pause = true;
			ImageSoundDis.gameObject.SetActive(true);
		}
		
	}
}
