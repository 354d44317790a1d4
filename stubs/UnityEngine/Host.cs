// The host's part of the engine stand-in: the frame step, the scene list, timed calls and the
// delivery of messages by name. Physics is not simulated: the host delivers trigger and collision
// messages when it is told that two objects met.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		public const float FrameTime = 0.02f;

		/// <summary>The scenes in build order: a scene's index is its place here.</summary>
		public static string[] SceneNames = new string[0];

		/// <summary>Builds the named scene's objects.</summary>
		public static Action<string> Build;

		public static Action<string> Log = Console.WriteLine;

		public static string scene;

		public static string pending;

		public static bool quit;

		public static readonly List<GameObject> objects = new List<GameObject>();

		static double now;

		static readonly List<KeyValuePair<double, Action>> timers = new List<KeyValuePair<double, Action>>();

		/// <summary>Drops the old scene's objects and timed calls and builds the named scene.</summary>
		public static void Load(string name)
		{
			objects.Clear();
			timers.Clear();
			pending = null;
			// A key that loaded the scene does not carry its release into the new one.
			Input.heldBefore.Clear();
			scene = name;
			Build(name);
			Log("loaded " + name);
		}

		/// <summary>One frame: Start, Update, LateUpdate, due Invokes and coroutines, then a pending LoadLevel.</summary>
		public static void Step()
		{
			Time.deltaTime = FrameTime * Time.timeScale;
			now += Time.deltaTime;
			while (Pass("Start", true) > 0)
			{
			}
			Pass("Update", false);
			Pass("LateUpdate", false);
			foreach (KeyValuePair<double, Action> timer in timers.ToList())
			{
				if (timer.Key <= now)
				{
					timers.Remove(timer);
					timer.Value();
				}
			}
			Input.heldBefore = new HashSet<string>(Input.held);
			if (pending != null)
				Load(pending);
		}

		static int Pass(string message, bool starting)
		{
			int calls = 0;
			foreach (MonoBehaviour behaviour in objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList())
			{
				if (behaviour.enabled && behaviour.gameObject.activeInHierarchy && behaviour.started != starting)
				{
					behaviour.started = true;
					calls++;
					Call(behaviour, message, null);
				}
			}
			return calls;
		}

		/// <summary>Calls the named method, private ones too, with the value where one is given.</summary>
		internal static void Call(MonoBehaviour behaviour, string methodName, object value)
		{
			MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			object[] arguments = value == null ? new object[0] : new[] { value };
			if (method != null && method.GetParameters().Length == arguments.Length)
				method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, arguments, null);
		}

		internal static void After(float seconds, Action action) { timers.Add(new KeyValuePair<double, Action>(now + seconds, action)); }

		/// <summary>Runs a coroutine to its next yield and schedules the rest.</summary>
		internal static void Resume(IEnumerator routine)
		{
			if (routine.MoveNext())
				After(routine.Current is WaitForSeconds wait ? wait.seconds : 0, () => Resume(routine));
		}

		/// <summary>Each enters the other's trigger; false, and no message, where either collider is missing or off.</summary>
		public static bool Trigger(GameObject a, GameObject b)
		{
			Collider first = a.GetComponent<Collider>(), second = b.GetComponent<Collider>();
			if (first == null || second == null || !first.enabled || !second.enabled)
				return false;
			a.SendMessage("OnTriggerEnter", second);
			b.SendMessage("OnTriggerEnter", first);
			return true;
		}

		public static void Collide(GameObject a, GameObject b)
		{
			a.SendMessage("OnCollisionEnter", new Collision { gameObject = b });
			b.SendMessage("OnCollisionEnter", new Collision { gameObject = a });
		}
	}
}
