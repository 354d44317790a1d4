using UnityEngine;

/// <summary>
/// Plays the music clips by index on this object's AudioSource, one at a time, and the button click
/// over them.
/// </summary>
public class AudioScript : MonoBehaviour {

	public AudioClip[] Music;
	public AudioClip ButtonClick;

	public void playMusic (int index) {
		AudioSource source = GetComponent<AudioSource>();
		// -1 stops the music. A clip that is already playing goes on, since walking asks for it
		// every frame.
		if (index == -1) {
			source.Stop();
		} else if (!source.isPlaying || source.clip != Music[index]) {
			source.clip = Music[index];
			source.Play();
		}
	}

	public void playButtonClickSound () {
		GetComponent<AudioSource>().PlayOneShot(ButtonClick);
	}
}
