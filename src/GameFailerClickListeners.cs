using UnityEngine;

public class GameFailerClickListeners : MonoBehaviour
{

    /// <summary>
    /// Must carry a DialogButton component, because Start subscribes to its touch events;
    /// RetryButton needs one too.
    /// </summary>
    public GameObject MainMenuButton;
    public GameObject RetryButton;

    private AudioScript mAudioScript;

    // Use this for initialization
    void Start()
    {
        AdsControllerScript.instance.SwitchGameOverAds();
        // Looks up an object named "Main Camera" with an AudioScript, so the click listeners can
        // play the button sound.
        mAudioScript = GameObject.Find("Main Camera").GetComponent<AudioScript>();
        // Touch-down only plays the click sound, while touch-up performs the action, so feedback
        // comes before the scene changes.
        MainMenuButton.GetComponent<DialogButton>().TouchDown_Click_Event += MainMenuClickListener;
        MainMenuButton.GetComponent<DialogButton>().TouchUp_Click_Event += MainMenuUpClickListener;
        RetryButton.GetComponent<DialogButton>().TouchDown_Click_Event += RetryButtonClickListener;
        RetryButton.GetComponent<DialogButton>().TouchUp_Click_Event += RetryButtonUpClickListener;
    }

    void MainMenuClickListener(GameObject sender)
    {
        mAudioScript.playButtonClickSound();
    }

    void MainMenuUpClickListener(GameObject sender)
    {
        Application.LoadLevel("MainMenuScene");
    }

    void RetryButtonClickListener(GameObject sender)
    {
        mAudioScript.playButtonClickSound();
    }

    void RetryButtonUpClickListener(GameObject sender)
    {
        AdmobAddsCalling.showInterstitail();
        // Reloads the current scene by its index, which restarts the level.
        Application.LoadLevel(Application.loadedLevel);
    }


    // Update is called once per frame
    void Update()
    {
    }
}
