/*
 * Stops this object's NavMeshAgent for 1.5 seconds on request, then restarts it at speed and
 * acceleration 10. The agent is fetched in Update, so at least one frame must run before
 * PoliceCarAgentSuspension is called.
 */
using UnityEngine;
using System.Collections;

public class CollisionSCRIPTwithoutNavmesh : MonoBehaviour {

	NavMeshAgent mNavMeshAgent;
	public bool CollidedWithPoliceCar;
	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
		
		mNavMeshAgent = gameObject.GetComponent<NavMeshAgent>();
		
		
	}

	public void PoliceCarAgentSuspension()
	{
		mNavMeshAgent.enabled=false;
		mNavMeshAgent.speed=0;
		mNavMeshAgent.acceleration=0;
		StartCoroutine(Wait());
		
	}

	IEnumerator Wait() {
		yield return new WaitForSeconds(1.5f);
		mNavMeshAgent.enabled=true;
		mNavMeshAgent.speed=10;
		mNavMeshAgent.acceleration=10;
	}
}
