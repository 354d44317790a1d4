using UnityEngine;
using UnityEngine.UI;

public class ParkingLoading : MonoBehaviour {

	public Image cooldown;
	public bool coolingDown;
	public  float waitTime;

	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
			// Fills by 1/waitTime per second, so it is full after waitTime seconds; for example,
			// waitTime 4 adds 0.25 each second.
			cooldown.fillAmount += 1 / waitTime * Time.deltaTime;
		
	}
}
