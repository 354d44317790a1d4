using UnityEngine;

public class CheckPointArray : MonoBehaviour {

	public GameObject[] CheckPointsArray;



	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
		// Only the entry at index StaticVariables.Checkpoint stays active. An index outside the
		// array hides them all.
		for(int i=0;i<CheckPointsArray.Length;i++)
		{
			if(i==StaticVariables.Checkpoint)
			{
				
			
				
				CheckPointsArray[i].SetActive(true);
				
			}
			else
			{
				CheckPointsArray[i].SetActive(false);
			}
		}

		}
}
