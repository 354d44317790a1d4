/*
 * Closes an objective dialog. Touch-down on OK plays the click sound, and touch-up sets timeScale
 * back to 1 and deactivates Objective. The handlers are attached only when OKbutton is assigned.
 */
using UnityEngine;

public class OkButton : MonoBehaviour
{
	public GameObject OKbutton;

	public GameObject Objective;

	private AudioScript mAudioScript;

	private void Start()
	{
		this.mAudioScript = GameObject.Find("HudCamera").GetComponent<AudioScript>();
		if (this.OKbutton != null)
		{
			this.OKbutton.GetComponent<DialogButton>().TouchDown_Click_Event += this.OKbuttonClickListener;
			this.OKbutton.GetComponent<DialogButton>().TouchUp_Click_Event += this.OKbuttonUpClickListener;
		}
	}

	private void OKbuttonClickListener(GameObject sender)
	{
		this.mAudioScript.playButtonClickSound();
	}

	private void OKbuttonUpClickListener(GameObject sender)
	{
		Time.timeScale = 1f;
		this.Objective.SetActive(false);
	}

	private void Update()
	{
	}
}
