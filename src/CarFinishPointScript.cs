/*
 * Handles the end of a car drive using shared StaticVariables flags. While CameraTargetCar is
 * false, Update turns Arrow toward the FinishPoint-tagged object and sets the follow distance by
 * level. When the car enters while this object is tagged FinishPoint, the level is marked a
 * success, the fade starts and car audio stops.
 */
using UnityEngine;

public class CarFinishPointScript : MonoBehaviour {

	public GameObject Arrow;
	public GameObject CarControl;
	public GameObject ManControl;
	void Start () {
		Arrow.SetActive(true);	
		
		CarControl.SetActive(true);
		ManControl.SetActive(false);
	}
	
	void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.tag == "car" && this.gameObject.tag =="FinishPoint") {
			// The car keeps its physics for 0.25 s before WaitForKinamtic freezes its Rigidbody,
			// so it settles rather than stopping on the trigger edge.
			Invoke ("WaitForKinamtic", 0.25f);
			this.gameObject.SetActive(false);
			GameObject.FindWithTag("Fading").GetComponent<Fading>().SendMessage("FadeIn");
			StaticVariables.LevelSuccess=true;
			GameObject.FindWithTag("car").GetComponent<AudioSource>().enabled=false;
			
		}
	}
	
	void Update () {
	
		
		if(StaticVariables.CameraTargetCar == false)
			{
				Arrow.transform.LookAt(GameObject.FindWithTag("FinishPoint").transform);
				
				
				
				if(StaticVariables.LevelCounter==8 || StaticVariables.LevelCounter==9)
				{
					GameObject.FindWithTag("MainCamera").GetComponent<SmoothFollowOld>().distance = 7;
				}else{
					GameObject.FindWithTag("MainCamera").GetComponent<SmoothFollowOld>().distance = 4;
				}
					
			}
			
		
	
		}
	
	void WaitForKinamtic()
	{
		GameObject.FindWithTag("car").GetComponent<Rigidbody>().isKinematic=true;
	}
}
