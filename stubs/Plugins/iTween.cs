// Replacement for the iTween tweening library (written from the scripts' calls, not iTween's
// code): MoveTo, MoveFrom, ScaleFrom and ValueTo really interpolate over frames. Hash lower-cases
// the keys, as callers write both "scale" and "Scale".
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutQuad }

	enum Kind { MoveTo, MoveFrom, ScaleFrom, ValueTo }

	Kind kind;
	Hashtable args;
	float elapsed, delay, duration;
	bool begun, local;
	Vector3 from, to;
	float fromValue, toValue;
	EaseType ease;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i].ToString().ToLowerInvariant()] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, Kind.MoveTo, args); }

	public static void MoveFrom(GameObject target, Hashtable args) { Launch(target, Kind.MoveFrom, args); }

	public static void ScaleFrom(GameObject target, Hashtable args) { Launch(target, Kind.ScaleFrom, args); }

	public static void ValueTo(GameObject target, Hashtable args) { Launch(target, Kind.ValueTo, args); }

	static void Launch(GameObject target, Kind kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.duration = Number(args, "time", 1f);
		tween.delay = Number(args, "delay", 0f);
		tween.local = args["islocal"] is bool b && b;
		// A missing easetype, or one that is not an EaseType, gives easeOutQuad in this stub.
		// iTween itself defaults to easeOutExpo.
		tween.ease = args["easetype"] is EaseType et ? et : EaseType.easeOutQuad;
	}

	static float Number(Hashtable args, string key, float fallback)
	{
		return args.ContainsKey(key) ? System.Convert.ToSingle(args[key]) : fallback;
	}

	Vector3 Current
	{
		get { return kind == Kind.ScaleFrom ? transform.localScale : local ? transform.localPosition : transform.position; }
		set
		{
			if (kind == Kind.ScaleFrom)
				transform.localScale = value;
			else if (local)
				transform.localPosition = value;
			else
				transform.position = value;
		}
	}

	Vector3 Given(Vector3 basis)
	{
		string whole = kind == Kind.ScaleFrom ? "scale" : "position";
		if (args[whole] is Vector3 v)
			return v;
		return new Vector3(Number(args, "x", basis.x), Number(args, "y", basis.y), Number(args, "z", basis.z));
	}

	void Begin()
	{
		begun = true;
		if (kind == Kind.ValueTo)
		{
			fromValue = Number(args, "from", 0f);
			toValue = Number(args, "to", 0f);
			return;
		}
		Vector3 now = Current;
		if (kind == Kind.MoveTo)
		{
			from = now;
			to = Given(now);
		}
		else
		{
			to = now;
			from = Given(now);
			Current = from;
		}
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed < delay)
			return;
		if (!begun)
			Begin();
		float t = duration <= 0f ? 1f : Mathf.Clamp01((elapsed - delay) / duration);
		float eased = ease == EaseType.linear ? t : -t * (t - 2f);
		if (kind == Kind.ValueTo)
		{
			GameObject receiver = args["onupdatetarget"] as GameObject ?? gameObject;
			if (args["onupdate"] is string method)
				receiver.SendMessage(method, fromValue + (toValue - fromValue) * eased);
		}
		else
			Current = Vector3.LerpUnclamped(from, to, eased);
		if (t >= 1f)
		{
			// The tween just ends here. This stub never sends oncomplete, unlike iTween, which
			// calls it when the tween finishes.
			enabled = false;
			Destroy(this);
		}
	}
}
