/*
 * When this object collides with one tagged "People", time slows to 0.3 and the MainScript object
 * is sent ObjectiveFail.
 */
using UnityEngine;

public class PeopleCollision : MonoBehaviour
{
	private void OnCollisionEnter(Collision other)
	{
		if (other.gameObject.tag == "People")
		{
			Time.timeScale = 0.3f;
			GameObject.Find("MainScript").GetComponent<MainScript>().SendMessage("ObjectiveFail");
		}
	}
}
