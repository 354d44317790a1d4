using System;
using UnityEngine;

/// <summary>
/// A button: raises its events with its own object when it is pressed and when it is released.
/// </summary>
public class DialogButton : MonoBehaviour {

	public event Action<GameObject> TouchDown_Click_Event;
	public event Action<GameObject> TouchUp_Click_Event;

	void OnMouseDown () {
		if (TouchDown_Click_Event != null)
			TouchDown_Click_Event(this.gameObject);
	}

	void OnMouseUp () {
		if (TouchUp_Click_Event != null)
			TouchUp_Click_Event(this.gameObject);
	}
}
