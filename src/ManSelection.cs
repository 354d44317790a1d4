/*
 * Character selection screen. For every button, touch-down plays the click sound and touch-up
 * performs the action. Forward and Backward step StaticVariables.PersonId and show only the
 * matching Persons entry, while Update hides whichever arrow has nowhere left to go. Select loads
 * LevelSelection and Back loads MainMenuScene. PersonId stays in StaticVariables, where the level
 * setup later uses it to pick the visible character.
 */
using UnityEngine;

public class ManSelection : MonoBehaviour
{
	public GameObject Back;

	public GameObject Select;

	public GameObject Forward;

	public GameObject Backward;

	private AudioScript mAudioScript;

	public GameObject[] Persons;

	private void Start()
	{
		Time.timeScale = 1f;
		this.Select.GetComponent<DialogButton>().TouchDown_Click_Event += this.SelectClickListener;
		this.Select.GetComponent<DialogButton>().TouchUp_Click_Event += this.SelectUpClickListener;
		this.Back.GetComponent<DialogButton>().TouchDown_Click_Event += this.BackClickListener;
		this.Back.GetComponent<DialogButton>().TouchUp_Click_Event += this.BackUpClickListener;
		this.Forward.GetComponent<DialogButton>().TouchDown_Click_Event += this.ForwardClickListener;
		this.Forward.GetComponent<DialogButton>().TouchUp_Click_Event += this.ForwardUpClickListener;
		this.Backward.GetComponent<DialogButton>().TouchDown_Click_Event += this.BackwardClickListener;
		this.Backward.GetComponent<DialogButton>().TouchUp_Click_Event += this.BackwardUpClickListener;
		this.mAudioScript = GameObject.Find("HudCamera").GetComponent<AudioScript>();
		this.mAudioScript.playMusic(-1);
	}

	private void BackClickListener(GameObject sender)
	{
		this.mAudioScript.playButtonClickSound();
	}

	private void BackUpClickListener(GameObject sender)
	{
		Application.LoadLevel("MainMenuScene");
	}

	private void SelectClickListener(GameObject sender)
	{
		this.mAudioScript.playButtonClickSound();
	}

	private void SelectUpClickListener(GameObject sender)
	{
		Application.LoadLevel("LevelSelection");
	}

	private void ForwardClickListener(GameObject sender)
	{
		this.mAudioScript.playButtonClickSound();
	}

	private void ForwardUpClickListener(GameObject sender)
	{
		// The loop below activates only the entry whose index equals PersonId and deactivates
		// every other entry.
		if (StaticVariables.PersonId < this.Persons.Length)
		{
			StaticVariables.PersonId++;
		}
		for (int i = 0; i < this.Persons.Length; i++)
		{
			if (i == StaticVariables.PersonId)
			{
				this.Persons[i].SetActive(true);
			}
			else
			{
				this.Persons[i].SetActive(false);
			}
		}
	}

	private void BackwardClickListener(GameObject sender)
	{
		this.mAudioScript.playButtonClickSound();
	}

	private void BackwardUpClickListener(GameObject sender)
	{
		// PersonId never drops below 0.
		if (StaticVariables.PersonId > 0)
		{
			StaticVariables.PersonId--;
		}
		for (int i = 0; i < this.Persons.Length; i++)
		{
			if (i == StaticVariables.PersonId)
			{
				this.Persons[i].SetActive(true);
			}
			else
			{
				this.Persons[i].SetActive(false);
			}
		}
	}

	private void Update()
	{
		// With 3 persons, id 0 shows only Forward, id 1 shows both arrows, and id 2 shows only
		// Backward. With one person, the first and last checks both match, and the last one wins,
		// leaving only Backward visible.
		if (StaticVariables.PersonId == 0)
		{
			this.Backward.SetActive(false);
			this.Forward.SetActive(true);
		}
		if (StaticVariables.PersonId > 0 && StaticVariables.PersonId < this.Persons.Length - 1)
		{
			this.Backward.SetActive(true);
			this.Forward.SetActive(true);
		}
		if (StaticVariables.PersonId == this.Persons.Length - 1)
		{
			this.Backward.SetActive(true);
			this.Forward.SetActive(false);
		}
	}
}
