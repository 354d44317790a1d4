/*
 * Spins the object around its local z axis at RotationValue degrees per second, scaled by
 * deltaTime.
 */
using UnityEngine;

public class RotateCarScript : MonoBehaviour
{
	public int RotationValue;

	private void Start()
	{
	}

	private void Update()
	{
		base.transform.Rotate(0f, 0f, this.RotationValue * Time.deltaTime);
	}
}
