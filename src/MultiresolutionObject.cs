/*
 * Caches this object's GUITexture in a private field on Start.
 */
using UnityEngine;

public class MultiresolutionObject : MonoBehaviour {

	private GUITexture texture;
	void Start () {
	
		texture=transform.GetComponent<GUITexture>();

	}
	
}
