using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game through the example's scenes and commands, as on a fresh install.</summary>
public abstract class Play
{
	protected readonly List<string> log = new List<string>();

	protected Play()
	{
		PlayerPrefs.saved.Clear();
		Time.timeScale = 1;
		Application.platform = RuntimePlatform.WindowsPlayer;
		Input.touches.Clear();
		Input.held.Clear();
		Host.quit = false;
		Host.Log = log.Add;
		StaticVariables.PersonId = 0;
		Scenes.Use();
	}

	protected static void Do(params string[] commands)
	{
		foreach (string command in commands)
			Assert.Equal("", Program.Run(command));
	}

	protected static GameObject Find(string name) { return GameObject.Find(name); }

	protected static bool Shown(string name) { return GameObject.Find(name) != null; }

	protected static string Text(string name) { return Find(name).GetComponent<TextMesh>().text; }

	protected static string Playing(string name) { return Find(name).GetComponent<Animation>().playing; }

	protected static float Alpha() { return Find("Fading").GetComponent<Renderer>().materials[0].color.a; }

	protected static float CameraDistance() { return Find("Main Camera").GetComponent<SmoothFollowOld>().distance; }

	/// <summary>True where the object's forward points at the other object.</summary>
	protected static bool LooksAt(string name, string target)
	{
		Transform from = Find(name).transform;
		Vector3 way = Find(target).transform.position - from.position;
		return Vector3.Distance(from.forward, way / way.magnitude) < 0.001f;
	}

	/// <summary>Opens level n from the level picker, levels up to n unlocked, and closes its objective.</summary>
	protected static void Level(int n)
	{
		PlayerPrefs.SetInt("UnlockedLevels", n);
		Host.Load("LevelSelection");
		Do("wait 0.1", "tap Select", "wait 0.1", "tap ObjOk");
	}
}
