using UnityEngine;

/// <summary>
/// Keeps the camera distance behind whatever is tagged Pivot now, turned by angle_offsetX degrees
/// about it, and looking at it. Retagging CarPivot to Pivot hands the camera to the car.
/// </summary>
public class SmoothFollowOld : MonoBehaviour {

	public float distance = 4;
	public float angle_offsetX;

	void LateUpdate () {
		Transform target = GameObject.FindWithTag("Pivot").transform;
		Vector3 behind = target.rotation * Quaternion.Euler(0, angle_offsetX, 0) * -Vector3.forward;
		transform.position = target.position + behind * distance;
		transform.LookAt(target);
	}
}
