/*
 * Stand-in for the iTween tween library, compiled with the scripts: MoveTo, RotateTo, ScaleTo and
 * ShakePosition as they call them. A tween is a component on its object: it waits its delay, takes its
 * start value then, changes linearly over its time whatever the ease type, rewinds and starts again
 * (loop) or goes back and forth (pingPong), waiting its delay before each repeat, and at its end sends
 * oncomplete to oncompletetarget, else to its object.
 */
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { }

	public enum LoopType { none, loop, pingPong }

	string kind;
	Hashtable args;
	Vector3 from, to;
	float time, delay, elapsed;
	bool begun;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			h[args[i]] = args[i + 1];
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "position", args); }

	public static void MoveTo(GameObject target, Vector3 position, float time) { MoveTo(target, Hash("position", position, "time", time)); }

	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotation", args); }

	public static void RotateTo(GameObject target, Vector3 rotation, float time) { RotateTo(target, Hash("rotation", rotation, "time", time)); }

	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }

	public static void ShakePosition(GameObject target, Hashtable args) { Launch(target, "amount", args); }

	static void Launch(GameObject target, string kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.time = args["time"] == null ? 0 : System.Convert.ToSingle(args["time"]);
		tween.delay = args["delay"] == null ? 0 : System.Convert.ToSingle(args["delay"]);
	}

	Vector3 Value
	{
		get
		{
			if (kind == "rotation")
				return transform.eulerAngles;
			return kind == "scale" ? transform.localScale : transform.position;
		}
		set
		{
			if (kind == "rotation")
				transform.eulerAngles = value;
			else if (kind == "scale")
				transform.localScale = value;
			else
				transform.position = value;
		}
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed < delay)
			return;
		if (!begun)
		{
			begun = true;
			from = Value;
			Transform goal = args[kind] as Transform;
			to = goal != null ? goal.position : (Vector3)args[kind];
		}
		float part = time > 0 ? Mathf.Clamp((elapsed - delay) / time, 0, 1) : 1;
		if (kind == "amount")
			Value = part < 1 ? from + new Vector3(to.x * Random.Range(-1f, 1f), to.y * Random.Range(-1f, 1f), to.z * Random.Range(-1f, 1f)) : from;
		else
			Value = from + (to - from) * part;
		if (part < 1)
			return;
		LoopType loop = args["looptype"] == null ? LoopType.none : (LoopType)args["looptype"];
		// Each repeat waits the delay again.
		elapsed = 0;
		if (loop == LoopType.pingPong)
		{
			Vector3 back = from;
			from = to;
			to = back;
		}
		else if (loop == LoopType.loop)
			Value = from;
		else
		{
			Destroy(this);
			string complete = args["oncomplete"] as string;
			if (complete != null)
				((args["oncompletetarget"] as GameObject) ?? gameObject).SendMessage(complete, SendMessageOptions.DontRequireReceiver);
		}
	}
}
