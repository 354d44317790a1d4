/*
 * Ends an on-foot level. Start enables ManControl and disables CarControl. When the Person enters,
 * the level is marked a success, the person idles, this object deactivates and the fade starts.
 * Each frame, ArrowMan is aimed at the FinishPoint.
 */
using UnityEngine;

public class FinishPoints : MonoBehaviour {

	public GameObject Arrow;
	public GameObject CarControl;
	public GameObject ManControl;
	void Start () {
		CarControl.SetActive(false);
		ManControl.SetActive(true);
	}
	
	void OnTriggerEnter (Collider col)
	{
		
		if (col.gameObject.tag == "Person" ) {
			StaticVariables.LevelSuccess=true;
			GameObject.FindWithTag("Person").animation.Play("Idle");
			this.gameObject.SetActive(false);
			GameObject.FindWithTag("Fading").GetComponent<Fading>().SendMessage("FadeIn");
			
		}
	}
	
	void Update () {
		GameObject.FindWithTag("ArrowMan").transform.LookAt(GameObject.FindWithTag("FinishPoint").transform);
		

		
		}
}
