/*
 * Loads a StartApp ad at start. When Escape is released, it passes this object's name to
 * StartAppWrapper.onBackPressed and quits the application only if that call returns false.
 */
using StartApp;
using UnityEngine;

public class StartAppBackPlugin : MonoBehaviour
{
	private void Start()
	{
		StartAppWrapper.loadAd();
	}

	private void Update()
	{
		if (Input.GetKeyUp(KeyCode.Escape) && !StartAppWrapper.onBackPressed(base.gameObject.name))
		{
			this.exit();
		}
	}

	private void exit()
	{
		Application.Quit();
	}
}
