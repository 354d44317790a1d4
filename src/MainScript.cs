/*
 * Runs one gameplay level. Start fades the screen, resets StaticVariables, sets up the level from
 * StaticVariables.LevelCounter, hooks the pause button and starts music. Each frame, Update counts
 * the time limit down while no overlay, fade or success state is active, shows it as mm:ss, and
 * hides the on-screen Buttons while an overlay is up. On LevelSuccess it records the next unlocked
 * level in PlayerPrefs and schedules ObjectiveSuccess. When the timer reaches zero it calls
 * ObjectiveFail. The oneTimeAd latch lets only the first of the two result panels open.
 */
using UnityEngine;

public class MainScript : MonoBehaviour
{
	public GameObject[] Objectives;

	public GameObject[] Persons;

	public GameObject Buttons;

	public GameObject ObjSuccess;

	public GameObject PauseScreen;

	public GameObject ObjFail;

	public GameObject PauseButton;

	public GameObject ManControl;

	public GameObject CarControl;

	public GameObject Obj;

	/// <summary>
	/// Remaining level time in seconds. InitializeLevel sets it, Update lowers it, and it is
	/// clamped at 0.
	/// </summary>
	private float targetTime;

	private AudioScript mAudioScript;

	public TextMesh TimeText;

	public TextMesh ObjText;

	public TextMesh ObjText2;

	/// <summary>
	/// Shared by ObjectiveSuccess and ObjectiveFail. Whichever runs first shows its panel and
	/// clears this, so the other panel can no longer open in this scene.
	/// </summary>
	private bool oneTimeAd = true;

	private void Start()
	{
		AdmobAddsCalling.InitBannerTopLeft();
		Time.timeScale = 1f;
		this.oneTimeAd = true;
		GameObject.FindWithTag("Fading").GetComponent<Fading>().SendMessage("FadeOut");
		StaticVariables.reset();
		this.InitializeLevel();
		this.PauseButton.GetComponent<DialogButton>().TouchDown_Click_Event += this.PauseButtonClickListener;
		this.PauseButton.GetComponent<DialogButton>().TouchUp_Click_Event += this.PauseButtonUpClickListener;
		this.mAudioScript = GameObject.Find("HudCamera").GetComponent<AudioScript>();
		this.mAudioScript.playMusic(-1);
	}

	private void PauseButtonClickListener(GameObject sender)
	{
		this.mAudioScript.playButtonClickSound();
	}

	private void PauseButtonUpClickListener(GameObject sender)
	{
		AdsControllerScript.instance.SwitchPauseAds();
		// With timeScale 0, Time.deltaTime is 0, so the countdown in Update also stops while
		// paused.
		Time.timeScale = 0f;
		this.PauseScreen.SetActive(true);
	}

	private void InitializeLevel()
	{
		// LevelCounter is 1-based, so only Objectives[LevelCounter - 1] stays active. Level 3
		// enables Objectives[2].
		for (int i = 0; i < this.Objectives.Length; i++)
		{
			if (i == StaticVariables.LevelCounter - 1)
			{
				this.Objectives[i].SetActive(true);
			}
			else
			{
				this.Objectives[i].SetActive(false);
			}
		}
		// Among the children of this level's Persons entry, only the child at index PersonId,
		// chosen on the selection screen, is shown.
		for (int j = 0; j < this.Persons[StaticVariables.LevelCounter - 1].transform.childCount; j++)
		{
			if (j == StaticVariables.PersonId)
			{
				this.Persons[StaticVariables.LevelCounter - 1].transform.GetChild(j).gameObject.SetActive(true);
			}
			else
			{
				this.Persons[StaticVariables.LevelCounter - 1].transform.GetChild(j).gameObject.SetActive(false);
			}
		}
		// Time limits by level: 1 to 3 get 180 s, 4 to 6 get 120 s, 7 and 8 get 90 s, 9 and 10 get
		// 60 s.
		if (StaticVariables.LevelCounter == 1)
		{
			this.ObjText.text = "Find and Use Toilet";
			this.ObjText2.text = "in 3 minutes";
			this.targetTime = 180f;
		}
		if (StaticVariables.LevelCounter == 2)
		{
			this.ObjText.text = "Find and Use Toilet";
			this.ObjText2.text = "in 3 minutes";
			this.targetTime = 180f;
		}
		if (StaticVariables.LevelCounter == 3)
		{
			this.ObjText.text = "Find and Use Toilet";
			this.ObjText2.text = "in 3 minutes";
			this.targetTime = 180f;
		}
		if (StaticVariables.LevelCounter == 4)
		{
			this.ObjText.text = "Find and Use Toilet";
			this.ObjText2.text = "in 2 minutes";
			this.targetTime = 120f;
		}
		if (StaticVariables.LevelCounter == 5)
		{
			this.ObjText.text = "Find and Use Toilet";
			this.ObjText2.text = "and back to office";
			this.targetTime = 120f;
		}
		if (StaticVariables.LevelCounter == 6)
		{
			this.ObjText.text = "Find and Use Toilet";
			this.ObjText2.text = "and back to office";
			this.targetTime = 120f;
		}
		if (StaticVariables.LevelCounter == 7)
		{
			this.ObjText.text = "Find and Use Toilet";
			this.ObjText2.text = "and back to office";
			// Level 7 is the only case that switches the control sets here.
			this.ManControl.SetActive(true);
			this.CarControl.SetActive(false);
			this.targetTime = 90f;
		}
		if (StaticVariables.LevelCounter == 8)
		{
			this.ObjText.text = "Find and Use Toilet";
			this.ObjText2.text = "and back to office";
			this.targetTime = 90f;
		}
		if (StaticVariables.LevelCounter == 9)
		{
			this.ObjText.text = "Find and Use Toilet";
			this.ObjText2.text = "and back to office";
			this.targetTime = 60f;
		}
		if (StaticVariables.LevelCounter == 10)
		{
			this.ObjText.text = "Find and Use Toilet";
			this.ObjText2.text = "and back to office";
			this.targetTime = 60f;
		}
	}

	private void Update()
	{
		// Buttons are hidden while a fade, success, pause, result or objective screen is showing.
		if (StaticVariables.fadingHave || StaticVariables.LevelSuccess || this.ObjSuccess.activeInHierarchy || this.PauseScreen.activeInHierarchy || this.ObjFail.activeInHierarchy || this.Obj.activeInHierarchy || StaticVariables.ObjectiveTrue)
		{
			this.Buttons.SetActive(false);
		}
		else if (!StaticVariables.fadingHave || !StaticVariables.LevelSuccess || !this.ObjSuccess.activeInHierarchy || !this.PauseScreen.activeInHierarchy || !this.ObjSuccess.activeInHierarchy || !this.Obj.activeInHierarchy || !StaticVariables.ObjectiveTrue)
		{
			this.Buttons.SetActive(true);
		}
		// The countdown runs only when none of these states is active.
		if (!this.PauseScreen.activeInHierarchy && !this.ObjSuccess.activeInHierarchy && !this.ObjFail.activeInHierarchy && !StaticVariables.fadingHave && !StaticVariables.LevelSuccess && !this.Obj.activeInHierarchy && !StaticVariables.ObjectiveTrue)
		{
			this.targetTime -= Time.deltaTime;
		}
		if (this.targetTime <= 0f)
		{
			this.targetTime = 0f;
		}
		this.TimeText.text = this.ToMinutesSecondsClock(this.targetTime);
		if (StaticVariables.LevelSuccess)
		{
			// With SelectedLevel 4 and UnlockedLevels 4, 5 is stored. The stored value is capped
			// at 10 and never lowered. This block runs on every frame while LevelSuccess is set,
			// so ObjectiveSuccess is invoked repeatedly, and the oneTimeAd latch lets only the
			// first call show the panel.
			int nextLevel = PlayerPrefs.GetInt("SelectedLevel") + 1;
			int unlockedLevels = PlayerPrefs.GetInt("UnlockedLevels");
			if (nextLevel <= 10 && unlockedLevels < nextLevel)
			{
				PlayerPrefs.SetInt("UnlockedLevels", nextLevel);
			}
			base.Invoke("ObjectiveSuccess", 5f);
		}
		else if (this.targetTime <= 0f)
		{
			// This is reached on every frame once the timer is 0, and oneTimeAd keeps the panel
			// from being re-triggered.
			this.ObjectiveFail();
		}
	}

	private void ObjectiveSuccess()
	{
		if (this.oneTimeAd)
		{
			this.ObjSuccess.SetActive(true);
			this.oneTimeAd = false;
		}
	}

	private void ObjectiveFail()
	{
		if (this.oneTimeAd)
		{
			this.oneTimeAd = false;
			this.ObjFail.SetActive(true);
		}
	}

	private string ToMinutesSecondsClock(float seconds)
	{
		// For 125.7 s, secs is 5.7 and minutes is 2, giving "02:05".
		float secs = seconds % 60f;
		int minutes = (int)seconds / 60;
		return this.ToDualDigit(minutes) + ":" + this.ToDualDigit((int)secs);
	}

	private string ToMinutesSeconds(float seconds)
	{
		// For 120, the seconds are "00", so the result is "02Minutes". For 90, the result is
		// "01Min, 30Sec".
		float secs = seconds % 60f;
		int minutes = (int)seconds / 60;
		if (!this.ToDualDigit((int)secs).Equals("00"))
		{
			return this.ToDualDigit(minutes) + "Min, " + this.ToDualDigit((int)secs) + "Sec";
		}
		return this.ToDualDigit(minutes) + "Minutes";
	}

	private string ToDualDigit(int value)
	{
		// Only single digits are padded. Values of 10 or more are returned as they are, so 100
		// minutes would show three digits.
		if (value < 10)
		{
			return "0" + value;
		}
		return string.Empty + value;
	}
}
