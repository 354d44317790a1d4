// Stand-in for Unity's static services: time, input, screen, application and saved settings. The
// host sets the input and the platform; nothing is saved to disk and no screenshot is taken.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;

		/// <summary>The frame's time times timeScale, set by the host at the start of each frame.</summary>
		public static float deltaTime { get; internal set; }
	}

	public static class Screen
	{
		public static int width = 800;

		public static int height = 480;
	}

	public enum RuntimePlatform { WindowsPlayer, IPhonePlayer, Android }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.WindowsPlayer;

		public static int loadedLevel { get { return Array.IndexOf(Host.SceneNames, Host.scene); } }

		/// <summary>The scene is built at the end of the frame.</summary>
		public static void LoadLevel(string name) { Host.pending = name; }

		public static void LoadLevel(int index) { LoadLevel(Host.SceneNames[index]); }

		public static void Quit()
		{
			Host.quit = true;
			Host.Log("quit");
		}

		public static void CaptureScreenshot(string filename, int superSize)
		{
			Host.Log("screenshot " + filename + " at " + Screen.width * superSize + "x" + Screen.height * superSize + " (not drawn)");
		}
	}

	public static class PlayerPrefs
	{
		public static readonly SortedDictionary<string, int> saved = new SortedDictionary<string, int>();

		public static int GetInt(string key) { return saved.ContainsKey(key) ? saved[key] : 0; }

		public static void SetInt(string key, int value) { saved[key] = value; }
	}

	public enum KeyCode { Escape }

	public enum TouchPhase { Began, Moved, Ended }

	public struct Touch
	{
		public Vector2 position;

		public int fingerId;

		public TouchPhase phase;
	}

	public static class Input
	{
		public static readonly List<Touch> touches = new List<Touch>();

		public static Vector3 mousePosition;

		/// <summary>Keys held in this frame by name ("escape", "f"); the left mouse button is "mouse0".</summary>
		public static readonly HashSet<string> held = new HashSet<string>();

		internal static HashSet<string> heldBefore = new HashSet<string>();

		public static int touchCount { get { return touches.Count; } }

		public static Touch GetTouch(int index) { return touches[index]; }

		public static bool GetKey(string name) { return held.Contains(name); }

		public static bool GetKeyDown(KeyCode key) { return Changed(key.ToString().ToLower(), true); }

		public static bool GetKeyUp(KeyCode key) { return Changed(key.ToString().ToLower(), false); }

		public static bool GetMouseButtonDown(int button) { return Changed("mouse" + button, true); }

		public static bool GetMouseButtonUp(int button) { return Changed("mouse" + button, false); }

		static bool Changed(string name, bool down) { return held.Contains(name) == down && heldBefore.Contains(name) != down; }
	}
}
