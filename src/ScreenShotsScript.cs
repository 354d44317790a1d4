using UnityEngine;

public class ScreenShotsScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKey("f"))
		{
			print("Screen Shot");
			// Fires every frame while F is held. Factor 4 renders at four times screen resolution.
			Application.CaptureScreenshot("Screenshot.png", 4);
		}
	}
}
