/*
 * Plays a scripted walk of this object along WayPoints with iTween, seen from the side camera, and
 * then hands control to the player. Start places the object on the first waypoint and turns off
 * both control sets. Update starts one tween at a time. Each tween calls back into Done, which
 * clears moving so the next leg can start. After the last leg, Done fades the screen and plays
 * Idle, and three seconds later CarNow swaps cameras, enables man controls, the checkpoint and
 * arrow, and deactivates this object.
 */
using UnityEngine;

public class Level10Script : MonoBehaviour
{
	public Transform[] WayPoints;

	public GameObject MainCamera;

	public GameObject SideCamera;

	public GameObject CarControls;

	public GameObject ManControls;

	public GameObject NextCheckPoint;

	public GameObject Arrow;

	/// <summary>
	/// Index of the waypoint being moved toward. It starts at 0, the start position, so the first
	/// tween targets WayPoints[1].
	/// </summary>
	private int wayPointIndex;

	public bool moving;

	public float speed;

	private void Start()
	{
		this.CarControls.SetActive(false);
		this.ManControls.SetActive(false);
		this.MainCamera.SetActive(false);
		this.SideCamera.SetActive(true);
		base.transform.position = this.WayPoints[0].position;
	}

	private void Update()
	{
		// moving is set here and cleared only by Done, so legs never overlap. With 4 waypoints,
		// tweens go to indexes 1, 2 and 3, then stop because 3 equals Length - 1.
		if (!this.moving && this.wayPointIndex < this.WayPoints.Length - 1)
		{
			this.wayPointIndex++;
			this.moving = true;
			iTween.LookTo(base.gameObject, this.WayPoints[this.wayPointIndex].position, 2f);
			iTween.MoveTo(base.gameObject, iTween.Hash(
				"position",
				this.WayPoints[this.wayPointIndex],
				"EaseType",
				"linear",
				"speed",
				this.speed,
				"oncompletetarget",
				base.gameObject,
				"time",
				0.3f,
				"oncomplete",
				"Done"
			));
		}
	}

	private void Done()
	{
		this.moving = false;
		if (this.wayPointIndex == this.WayPoints.Length - 1)
		{
			GameObject.FindWithTag("Fading").GetComponent<Fading>().SendMessage("FadeIn");
			base.gameObject.animation.Play("Idle");
			base.Invoke("CarNow", 3f);
		}
	}

	private void CarNow()
	{
		this.MainCamera.SetActive(true);
		this.SideCamera.SetActive(false);
		this.CarControls.SetActive(false);
		this.ManControls.SetActive(true);
		this.NextCheckPoint.SetActive(true);
		this.Arrow.SetActive(true);
		base.gameObject.SetActive(false);
	}
}
