// Stand-in for the iTween library: ValueTo, MoveTo and LookTo with linear easing, the only ones the
// scripts use. Each tween is a component on its target and advances in the target's own Update;
// its clock starts at its first frame.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Hashtable args;

	float time;

	Action<float> apply;

	double elapsed = -1;

	/// <summary>Keys and values in pairs; keys match in any case.</summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	/// <summary>Sends onupdate with the value going from "from" to "to" each frame.</summary>
	public static void ValueTo(GameObject target, Hashtable args)
	{
		float from = Convert.ToSingle(args["from"]), to = Convert.ToSingle(args["to"]);
		Begin(target, args, Convert.ToSingle(args["time"]), t => target.SendMessage((string)args["onupdate"], from + (to - from) * t));
	}

	/// <summary>Moves to position (a Transform or a Vector3); speed, where given, sets the time from the distance.</summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		Transform transform = target.transform;
		Vector3 from = transform.position;
		Vector3 to = args["position"] is Transform place ? place.position : (Vector3)args["position"];
		float time = args.ContainsKey("speed") ? Vector3.Distance(from, to) / Convert.ToSingle(args["speed"]) : Convert.ToSingle(args["time"]);
		Begin(target, args, time, t => transform.position = from + (to - from) * t);
	}

	public static void LookTo(GameObject target, Vector3 looktarget, float time)
	{
		Transform transform = target.transform;
		Quaternion from = transform.rotation, to = Quaternion.LookRotation(looktarget - transform.position);
		Begin(target, new Hashtable(), time, t => transform.rotation = Quaternion.Lerp(from, to, t));
	}

	static void Begin(GameObject target, Hashtable args, float time, Action<float> apply)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.time = time;
		tween.apply = apply;
	}

	void Update()
	{
		elapsed = elapsed < 0 ? 0 : elapsed + Time.deltaTime;
		apply((float)Math.Min(1, time > 0 ? elapsed / time : 1));
		if (elapsed < time)
			return;
		enabled = false;
		if (args.ContainsKey("oncomplete"))
			((GameObject)args["oncompletetarget"] ?? gameObject).SendMessage((string)args["oncomplete"]);
	}
}
