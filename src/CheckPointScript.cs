/*
 * Runs a checkpoint tagged flash, or a finish point, and shares progress through StaticVariables.
 * Entering a flash trigger counts it, disables its collider and child and starts the fade. It also
 * swaps ManControl for CarControl, and three seconds later WaitForSwitching advances the
 * checkpoint, hands the camera to the car, shows FinishPoint once the count reaches
 * NoofCheckpoints and deactivates this object. Update aims the arrows at the current flash object
 * and sets the follow distance for whichever camera target is set.
 */
using UnityEngine;

public class CheckPointScript : MonoBehaviour {
	
	public GameObject ArrowMan;
	public GameObject ArrowCar;
	public GameObject FinishPoint;
	
	public GameObject ManControl;
	public GameObject CarControl;
	
	public int NoofCheckpoints;
	
	// Use this for initialization
	void Start () {
		CarControl.SetActive(false);
		ManControl.SetActive(true);
		
	}
	
	void OnTriggerEnter (Collider other)
	{

		// && binds tighter than ||, so this fires for a Person or the car, in each case only when
		// this object is tagged flash.
		if(other.gameObject.tag=="Person" && this.gameObject.tag=="flash" || other.gameObject.tag=="car" && this.gameObject.tag=="flash")
		{
			StaticVariables.CheckpointCounter+=1;
			// At the first checkpoint the person stops in Idle; WaitForSwitching later hides it
			// and retags CarPivot as Pivot so the car becomes the pivot.
			if(StaticVariables.CheckpointCounter==1)
			{
				GameObject.FindWithTag("Person").animation.Play("Idle");
			}
			this.gameObject.GetComponent<BoxCollider>().enabled=false;			
			

			GameObject.FindWithTag("Fading").GetComponent<Fading>().SendMessage("FadeIn");
			ManControl.SetActive(false);
			CarControl.SetActive(true);
			this.gameObject.transform.GetChild(0).gameObject.SetActive(false);
			Invoke("WaitForSwitching",3);
		}
		
		if(other.gameObject.tag == "car" && this.gameObject.tag =="FinishPoint")
		{
			Invoke("WaitForKinamtic",0.25f);
			FinishPoint.SetActive(false);
			GameObject.FindWithTag("Fading").GetComponent<Fading>().SendMessage("FadeIn");
			StaticVariables.LevelSuccess=true;
		}
		
	}
	void Update () {
		if(StaticVariables.CameraTargetPerson== true)
			{
				GameObject.FindWithTag("ArrowMan").transform.LookAt(GameObject.FindWithTag("flash").transform);
				GameObject.FindWithTag("MainCamera").GetComponent<SmoothFollowOld>().distance = 1.5f;		
			}
		if(StaticVariables.CameraTargetCar == true)
			{
				ArrowCar.transform.LookAt(GameObject.FindWithTag("flash").transform);
				if(StaticVariables.LevelCounter==8 ||  StaticVariables.LevelCounter==9)
				{
					GameObject.FindWithTag("MainCamera").GetComponent<SmoothFollowOld>().distance = 6.5f;
				}else{
					GameObject.FindWithTag("MainCamera").GetComponent<SmoothFollowOld>().distance = 3f;
				}
					
		
				
			}
			
		}
	
	void WaitForSwitching()
	{
		
		// Example with NoofCheckpoints 3: counts 1 and 2 move Checkpoint on to the next entry,
		// while count 3 leaves it and reveals FinishPoint below instead.
		if(StaticVariables.CheckpointCounter<NoofCheckpoints)
		{
			StaticVariables.Checkpoint+=1;			
		}
		
		StaticVariables.CameraTargetPerson=false;
		StaticVariables.CameraTargetCar = true;
		
		ArrowCar.SetActive(true);
		
		if(StaticVariables.CheckpointCounter >= NoofCheckpoints)
		{
			StaticVariables.CameraTargetCar = false;
			FinishPoint.SetActive(true);
		}
		
		if(StaticVariables.CheckpointCounter==1)
		{
			GameObject.FindWithTag("Person").SetActive(false);
			GameObject.FindWithTag("CarPivot").tag="Pivot";
		}
		
		if(StaticVariables.CheckpointCounter==2)
		{
			
		   StaticVariables.ToiletBool = true;
		}
		
		
		GameObject.FindWithTag("car").GetComponent<AudioSource>().enabled=true;
		this.gameObject.SetActive(false);
	}
	
	void WaitForKinamtic()
	{
		GameObject.FindWithTag("car").GetComponent<Rigidbody>().isKinematic=true;
	}
}
