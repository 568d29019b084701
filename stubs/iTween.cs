// Stand-in for the iTween plug-in: one component per running tween, so disabling it pauses the
// tween. It moves, scales or turns its object frame by frame, lands exactly on the target and then
// removes itself; a new tween of the same kind on an object replaces the old one.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum LoopType { none, loop, pingPong }
	public enum EaseType { easeOutExpo, linear, easeOutBack, easeOutSine }

	string kind;
	Hashtable args;
	bool running;
	Vector3 from, to;
	float time, elapsed;
	EaseType ease;
	LoopType loop;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args); }
	// The amounts of RotateBy are whole turns.
	public static void RotateBy(GameObject target, Hashtable args) { Launch(target, "rotateby", args); }

	public static void Stop(GameObject target)
	{
		foreach (iTween tween in Tweens(target))
			tween.End();
	}

	static void Launch(GameObject target, string kind, Hashtable args)
	{
		foreach (iTween old in Tweens(target).Where(t => t.kind.StartsWith(kind.Substring(0, 4))))
			old.End();
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = new Hashtable(args, StringComparer.OrdinalIgnoreCase);
	}

	static iTween[] Tweens(GameObject target)
	{
		return target.components.OfType<iTween>().ToArray();
	}

	void End()
	{
		gameObject.components.Remove(this);
		destroyed = true;
	}

	// The start values are taken on the tween's first frame; an axis not named stays as it is.
	void Begin()
	{
		running = true;
		from = kind == "move" ? transform.position : kind == "scale" ? transform.localScale : transform.rotation.eulerAngles;
		to = args["position"] is Vector3 p ? p : from;
		if (kind == "rotateby") to = from + new Vector3(Get("x", 0) * 360f, Get("y", 0) * 360f, Get("z", 0) * 360f);
		else to = new Vector3(Get("x", to.x), Get("y", to.y), Get("z", to.z));
		time = args.ContainsKey("speed") ? Vector3.Distance(from, to) / Get("speed", 1) : Get("time", 1);
		ease = args["easetype"] is EaseType e ? e : EaseType.easeOutExpo;
		loop = args["looptype"] is LoopType l ? l : LoopType.none;
	}

	float Get(string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	void Update()
	{
		if (!running) Begin();
		elapsed += Host.FrameTime;
		float t = time <= 0 ? 1 : Math.Min(1, elapsed / time);
		Apply(from + (to - from) * Ease(t));
		if (t < 1) return;
		if (loop == LoopType.none)
		{
			Apply(to);
			End();
			return;
		}
		elapsed = 0;
		if (loop == LoopType.pingPong)
		{
			Vector3 back = from;
			from = to;
			to = back;
		}
	}

	void Apply(Vector3 v)
	{
		if (kind == "move") transform.position = v;
		else if (kind == "scale") transform.localScale = v;
		else transform.rotation = Quaternion.Euler(v);
	}

	float Ease(float t)
	{
		switch (ease)
		{
			case EaseType.linear: return t;
			case EaseType.easeOutSine: return (float)Math.Sin(t * Math.PI / 2);
			case EaseType.easeOutBack: return 1 + 2.70158f * (float)Math.Pow(t - 1, 3) + 1.70158f * (float)Math.Pow(t - 1, 2);
			default: return t >= 1 ? 1 : 1 - (float)Math.Pow(2, -10 * t);
		}
	}
}
