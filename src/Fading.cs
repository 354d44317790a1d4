/*
 * Fades the screen by tweening the alpha of every material on this renderer through iTween. FadeIn
 * goes from 0 to 1 in three seconds, then FadeOutNow starts the 1 to 0 fade. Depending on
 * LevelCounter and the success flags, FadeOutNow also shows ToiletImage with sound 12. fadingHave
 * stays true from FadeIn until ButtonOn runs when the fade-out completes.
 */
using UnityEngine;

public class Fading : MonoBehaviour {

	public GameObject ToiletImage;
	AudioScript mAudioScript;

	// Use this for initialization
	void Start () {
		
		mAudioScript = GameObject.Find ("HudCamera").GetComponent<AudioScript>();
		
	}
	
	public void FadeOut()
	{
		iTween.ValueTo(this.gameObject, iTween.Hash ("from", 1f, "to",0.0f,"time",3.0f,"easetype", "linear","onupdate","setAlpha","oncomplete","ButtonOn"));
	}
	
	public void FadeIn()
	{
		StaticVariables.fadingHave=true;
		iTween.ValueTo(this.gameObject, iTween.Hash ("from", 0f, "to",1f,"time",3.0f,"easetype", "linear","onupdate","setAlpha","oncomplete","FadeOutNow"));
	}
	
	public void setAlpha(float newAlpha){
		// Each material keeps its RGB and only alpha changes, so this works for any number of
		// materials.
		foreach(Material m in this.renderer.materials){
			Color newColor = new Color(m.color.r,m.color.g,m.color.b,newAlpha);
			m.color = newColor;
		}
		
	}
	void ButtonOn()
	{
		StaticVariables.fadingHave=false;
	}
	
	void FadeOutNow()
	{
		FadeOut();
		
		if(StaticVariables.LevelCounter==1 ||StaticVariables.LevelCounter==2 ||StaticVariables.LevelCounter==3||StaticVariables.LevelCounter==4 || StaticVariables.LevelCounter == 10 )
		{
			if(StaticVariables.LevelSuccess==true)
			{
				ToiletImage.SetActive(true);
				mAudioScript.playMusic(12);
			}
		}
		
		// On levels 5 to 9, ToiletBool is consumed here, so each raise shows the image once and it
		// hides after three seconds. On levels 1 to 4 and 10, it is shown on success and left up.
		if(StaticVariables.LevelCounter==5 ||StaticVariables.LevelCounter==6 ||StaticVariables.LevelCounter==7 || StaticVariables.LevelCounter== 8 || StaticVariables.LevelCounter== 9  )
		{
			if(StaticVariables.ToiletBool==true)
			{
				StaticVariables.ToiletBool=false;
				ToiletImage.SetActive(true);
				mAudioScript.playMusic(12);
				Invoke("ToiletImageoff",3);
			}
		}
		
	}
	void ToiletImageoff()
	{
		ToiletImage.SetActive(false);
	}
}
