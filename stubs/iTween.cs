// Stand-in for iTween (the tweening library): each call adds an iTween component to the target that
// tweens linearly in its own Update (any easetype is taken as linear), over "time" seconds (default 1)
// after "delay" (default 0), on scaled time unless "ignoretimescale". A newer tween of the same kind
// replaces an older one on the same object.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum LoopType { none, loop, pingPong }
	public enum EaseType { linear, spring, easeInQuad, easeOutElastic, easeInOutSine }

	public string kind;
	public Vector3 from, to;
	public bool fromNow, islocal, ignoretimescale, backwards;
	public float time = 1, delay, elapsed, lastReal = -1;
	public LoopType looptype;
	public string onupdate;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	static iTween Add(GameObject target, string kind, Hashtable args)
	{
		foreach (Component c in target.components.ToArray())
			if (c is iTween && ((iTween)c).kind == kind) Scene.DestroyNow(c);
		iTween t = target.AddComponent<iTween>();
		t.kind = kind;
		if (args.ContainsKey("time")) t.time = Convert.ToSingle(args["time"]);
		if (args.ContainsKey("delay")) t.delay = Convert.ToSingle(args["delay"]);
		if (args.ContainsKey("islocal")) t.islocal = (bool)args["islocal"];
		if (args.ContainsKey("ignoretimescale")) t.ignoretimescale = (bool)args["ignoretimescale"];
		if (args.ContainsKey("looptype")) t.looptype = (LoopType)Enum.Parse(typeof(LoopType), args["looptype"].ToString());
		t.onupdate = args["onupdate"] as string;
		return t;
	}

	// A "to" tween starts from the value the object has when it begins; a "from" tween jumps there now.
	static void To(GameObject target, string kind, Hashtable args, Vector3 to)
	{
		iTween t = Add(target, kind, args);
		t.to = to;
		t.fromNow = true;
	}
	static void From(GameObject target, string kind, Hashtable args, Vector3 from)
	{
		iTween t = Add(target, kind, args);
		t.to = t.Value();
		t.from = from;
		t.Apply(from);
	}

	public static void ScaleTo(GameObject target, Hashtable args) { To(target, "scale", args, (Vector3)args["scale"]); }
	public static void ScaleTo(GameObject target, Vector3 scale, float time) { ScaleTo(target, Hash("scale", scale, "time", time)); }
	public static void ScaleFrom(GameObject target, Hashtable args) { From(target, "scale", args, (Vector3)args["scale"]); }
	public static void MoveTo(GameObject target, Vector3 position, float time) { To(target, "move", Hash("time", time), position); }
	public static void MoveFrom(GameObject target, Hashtable args) { From(target, "move", args, (Vector3)args["position"]); }
	public static void MoveBy(GameObject target, Hashtable args)
	{
		iTween t = Add(target, "move", args);
		t.islocal = true;
		t.from = target.transform.localPosition;
		t.to = t.from + (Vector3)args["amount"];
	}
	public static void RotateAdd(GameObject target, Vector3 amount, float time)
	{
		iTween t = Add(target, "rotate", Hash("time", time));
		t.from = target.transform.localEulerAngles;
		t.to = t.from + amount;
	}
	public static void RotateBy(GameObject target, Vector3 amount, float time) { RotateAdd(target, amount * 360, time); }
	// Out by the amount and back.
	public static void PunchScale(GameObject target, Hashtable args)
	{
		iTween t = Add(target, "punch", args);
		t.from = target.transform.localScale;
		t.to = (Vector3)args["amount"];
	}
	// The method named by "onupdate" is sent the value each frame.
	public static void ValueTo(GameObject target, Hashtable args)
	{
		iTween t = Add(target, "value", args);
		t.from = new Vector3(Convert.ToSingle(args["from"]), 0, 0);
		t.to = new Vector3(Convert.ToSingle(args["to"]), 0, 0);
	}

	public static void Stop(GameObject target)
	{
		foreach (Component c in target.components.ToArray())
			if (c is iTween) Scene.DestroyNow(c);
	}

	// Turns the object toward the point at a pace that reaches it within about "time" seconds.
	public static void LookUpdate(GameObject target, Vector3 looktarget, float time)
	{
		Transform tr = target.transform;
		Vector3 goal = Quaternion.LookRotation(looktarget - tr.position).eulerAngles, now = tr.eulerAngles;
		float step = 180f * Time.deltaTime / time;
		tr.eulerAngles = new Vector3(Mathf.MoveTowardsAngle(now.x, goal.x, step), Mathf.MoveTowardsAngle(now.y, goal.y, step), Mathf.MoveTowardsAngle(now.z, goal.z, step));
	}

	Vector3 Value()
	{
		if (kind == "scale") return transform.localScale;
		if (kind == "rotate") return transform.localEulerAngles;
		return islocal ? transform.localPosition : transform.position;
	}

	void Apply(Vector3 v)
	{
		if (kind == "scale" || kind == "punch") transform.localScale = v;
		else if (kind == "rotate") transform.localEulerAngles = v;
		else if (kind == "value") gameObject.SendMessage(onupdate, v.x);
		else if (islocal) transform.localPosition = v;
		else transform.position = v;
	}

	void Update()
	{
		float dt = Time.deltaTime;
		if (ignoretimescale) { dt = lastReal < 0 ? Time.frame : Time.realtimeSinceStartup - lastReal; lastReal = Time.realtimeSinceStartup; }
		if (delay > 0) { delay -= dt; return; }
		if (fromNow) { from = Value(); fromNow = false; }
		elapsed += dt;
		float p = Mathf.Clamp01(elapsed / time), t = backwards ? 1 - p : p;
		Apply(kind == "punch" ? from + to * (float)Math.Sin(Math.PI * t) : Vector3.Lerp(from, to, t));
		if (p < 1) return;
		elapsed = 0;
		if (looptype == LoopType.pingPong) backwards = !backwards;
		else if (looptype == LoopType.none) Destroy(this);
	}
}
