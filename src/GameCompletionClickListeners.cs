/*
 * Wires up the Next and Home buttons on the completion screen, and switches ads on Start. Pressing
 * either button plays the click sound. Releasing Next shows an interstitial and loads
 * ManSelection, and releasing Home loads MainMenuScene.
 */
using UnityEngine;

public class GameCompletionClickListeners : MonoBehaviour {

	
	public GameObject NextButton;
	public GameObject Home;
	AudioScript mAudioScript;
	void Start () 
	{
		AdsControllerScript.instance.SwitchGameOverAds();
		
		mAudioScript = GameObject.Find ("HudCamera").GetComponent<AudioScript>();
		// Either button may be left unassigned, and its handlers are then not attached.
		if(NextButton!=null)
		{
			NextButton.GetComponent<DialogButton>().TouchDown_Click_Event += NextButtonClickListener;
			NextButton.GetComponent<DialogButton>().TouchUp_Click_Event += NextButtonUpClickListener;
		}

		if(Home!=null)
		{
			Home.GetComponent<DialogButton>().TouchDown_Click_Event += HomeClickListener;
			Home.GetComponent<DialogButton>().TouchUp_Click_Event += HomeUpClickListener;
		}
	}

	
	void NextButtonClickListener(GameObject sender) {
		mAudioScript.playButtonClickSound();
	}
	
	void NextButtonUpClickListener(GameObject sender) {
		AdmobAddsCalling.showInterstitail();
		Application.LoadLevel("ManSelection");
	}
	
	void HomeClickListener(GameObject sender) {
		mAudioScript.playButtonClickSound();
	}
	
	void HomeUpClickListener(GameObject sender) {
		Application.LoadLevel("MainMenuScene");
	}
	
}
