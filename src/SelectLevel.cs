/*
 * Level picker. Start shows ads, loads UnlockedLevels from PlayerPrefs (treating 0 as 1) and opens
 * on the highest unlocked level. The arrows move StaticVariables.LevelCounter within 1 to
 * LevelImages.Length and play a slide animation. Each frame, Update redraws the number, sprite,
 * lock and arrows from LevelCounter. Select stores SelectedLevel, which the gameplay script reads
 * to unlock the next level, and loads Levels. Back opens ManSelection, and Escape opens the main
 * menu.
 */
using UnityEngine;

public class SelectLevel : MonoBehaviour
{
	private int levelsUnlocked;

	public Sprite[] LevelImages;

	public GameObject LevelCurrentImage;

	private AudioScript mAudioScript;

	public TextMesh LevelNumber;

	public GameObject Arrowleft;

	public GameObject ArrowRight;

	public GameObject LockImage;

	public GameObject SelectButton;

	public GameObject BackButton;

	public GameObject Loading;

	private void Start()
	{
		AdmobAddsCalling.InitBannerTopLeft();
		AdmobAddsCalling.showInterstitail();
		Time.timeScale = 1f;
		// PlayerPrefs.GetInt returns 0 for a missing key, so 0 is handled as a first run and level
		// 1 is stored as unlocked.
		this.levelsUnlocked = PlayerPrefs.GetInt("UnlockedLevels");
		if (this.levelsUnlocked == 0)
		{
			this.levelsUnlocked = 1;
			PlayerPrefs.SetInt("UnlockedLevels", this.levelsUnlocked);
		}
		StaticVariables.LevelCounter = this.levelsUnlocked;
		this.LevelCurrentImage.animation.Play("Right");
		this.LevelCurrentImage.animation["Right"].speed = 1.5f;
		this.mAudioScript = GameObject.Find("HudCamera").GetComponent<AudioScript>();
		this.mAudioScript.playMusic(-1);
		this.BackButton.GetComponent<DialogButton>().TouchDown_Click_Event += this.BackButtonClickListener;
		this.BackButton.GetComponent<DialogButton>().TouchUp_Click_Event += this.BackButtonUpClickListener;
		this.SelectButton.GetComponent<DialogButton>().TouchDown_Click_Event += this.SelectButtonClickListener;
		this.SelectButton.GetComponent<DialogButton>().TouchUp_Click_Event += this.SelectButtonUpClickListener;
		this.ArrowRight.GetComponent<DialogButton>().TouchDown_Click_Event += this.ArrowRightClickListener;
		this.ArrowRight.GetComponent<DialogButton>().TouchUp_Click_Event += this.ArrowRightUpClickListener;
		this.Arrowleft.GetComponent<DialogButton>().TouchDown_Click_Event += this.ArrowleftClickListener;
		this.Arrowleft.GetComponent<DialogButton>().TouchUp_Click_Event += this.ArrowleftUpClickListener;
	}

	private void Update()
	{
		this.LevelNumber.text = "LEVEL " + StaticVariables.LevelCounter;
		// Levels above levelsUnlocked show the lock and hide Select. With 3 unlocked, browsing
		// level 5 is locked.
		if (StaticVariables.LevelCounter <= this.levelsUnlocked)
		{
			this.LockImage.SetActive(false);
			this.SelectButton.SetActive(true);
		}
		else
		{
			this.LockImage.SetActive(true);
			this.SelectButton.SetActive(false);
		}
		// With 10 images, level 1 hides the left arrow, level 10 hides the right arrow, and levels
		// 2 to 9 show both.
		if (StaticVariables.LevelCounter == 1)
		{
			this.Arrowleft.SetActive(false);
		}
		if (StaticVariables.LevelCounter == this.LevelImages.Length)
		{
			this.ArrowRight.SetActive(false);
		}
		if (StaticVariables.LevelCounter > 1 && StaticVariables.LevelCounter < this.LevelImages.Length)
		{
			this.Arrowleft.SetActive(true);
			this.ArrowRight.SetActive(true);
		}
		// LevelCounter is 1-based, so level 1 uses LevelImages[0].
		this.LevelCurrentImage.GetComponent<SpriteRenderer>().sprite = this.LevelImages[StaticVariables.LevelCounter - 1];
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("MainMenuScene");
		}
	}

	private void BackButtonClickListener(GameObject sender)
	{
		this.mAudioScript.playButtonClickSound();
	}

	private void BackButtonUpClickListener(GameObject sender)
	{
		Application.LoadLevel("ManSelection");
	}

	private void SelectButtonClickListener(GameObject sender)
	{
		this.mAudioScript.playButtonClickSound();
	}

	private void SelectButtonUpClickListener(GameObject sender)
	{
		this.Loading.SetActive(true);
		PlayerPrefs.SetInt("SelectedLevel", StaticVariables.LevelCounter);
		Application.LoadLevel("Levels");
	}

	private void ArrowRightClickListener(GameObject sender)
	{
		this.mAudioScript.playButtonClickSound();
	}

	private void ArrowRightUpClickListener(GameObject sender)
	{
		// LevelCounter is capped at LevelImages.Length, but the slide animation plays even when
		// the counter is already at the cap.
		if (StaticVariables.LevelCounter < this.LevelImages.Length)
		{
			StaticVariables.LevelCounter++;
		}
		this.LevelCurrentImage.animation.Play("Right");
		this.LevelCurrentImage.animation["Right"].speed = 1.5f;
	}

	private void ArrowleftClickListener(GameObject sender)
	{
		this.mAudioScript.playButtonClickSound();
	}

	private void ArrowleftUpClickListener(GameObject sender)
	{
		if (StaticVariables.LevelCounter > 1)
		{
			StaticVariables.LevelCounter--;
		}
		this.LevelCurrentImage.animation.Play("Left");
		this.LevelCurrentImage.animation["Left"].speed = 1.5f;
	}
}
