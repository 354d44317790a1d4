/*
 * A single checkpoint that reacts to the car, or once to the person. It hides its child, starts
 * the fade and shows FinishPoint. Three seconds later, WaitForToilet drops the car camera flag and
 * raises ToiletBool except on level 10. On level 10 it swaps the person for the car. Update aims
 * ArrowMan or ArrowCar at this checkpoint on specific levels.
 */
using UnityEngine;

public class CheckPointSimple : MonoBehaviour {

	public GameObject FinishPoint;
	public GameObject Arrow;
	/// <summary>
	/// Blocks repeated person entries from replaying Idle and AllPart; car entries are not limited.
	/// </summary>
	bool onetime=true;

	void OnTriggerEnter (Collider col)
	{
		
		if (col.gameObject.tag == "car") {
			AllPart();
		}
		
		
		
		else if(col.gameObject.tag=="Person" && onetime) {
			onetime=false;
			GameObject.FindWithTag("Person").animation.Play("Idle");
			AllPart();
		}
		
		
		
	}
	
	void Update()
	{
		if(StaticVariables.LevelCounter==7)
		{
			GameObject.FindWithTag("ArrowMan").transform.LookAt(this.gameObject.transform);
		}
		 
		if(StaticVariables.LevelCounter==8 || StaticVariables.LevelCounter==6)
		{
			GameObject.FindWithTag("ArrowCar").transform.LookAt(this.gameObject.transform);
		}
	}
	
	
	void AllPart()
	{
		this.gameObject.transform.GetChild(0).gameObject.SetActive(false);
		GameObject.FindWithTag("Fading").GetComponent<Fading>().SendMessage("FadeIn");
		FinishPoint.SetActive(true);
		Invoke("WaitForToilet",3);
	}
	
	void WaitForToilet()
	{
	
		StaticVariables.CameraTargetCar=false;
		
		if(StaticVariables.LevelCounter!=10)
		{
			StaticVariables.ToiletBool=true;
		}
		if(StaticVariables.LevelCounter==10)
		{
			GameObject.FindWithTag("Person").SetActive(false);
			GameObject.FindWithTag("CarPivot").tag="Pivot";
			GameObject.FindWithTag("car").GetComponent<AudioSource>().enabled=true;
		}
				
					
						
		this.gameObject.SetActive(false);
	}
}
