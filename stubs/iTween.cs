// Stand-in for the iTween tweening library (outside code that can't be had here): a small working
// replacement for Hash, FadeFrom, MoveFrom, ScaleFrom and MoveTo, run as a component in the frame loop.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	string property;
	Vector3 from, to;
	float time, delay, elapsed;
	bool easeOut;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void FadeFrom(GameObject target, Hashtable args) { Launch(target, args, "alpha", true); }
	public static void MoveFrom(GameObject target, Hashtable args) { Launch(target, args, "position", true); }
	public static void ScaleFrom(GameObject target, Hashtable args) { Launch(target, args, "scale", true); }
	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, "position", false); }

	static void Launch(GameObject target, Hashtable args, string property, bool backToNow)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.property = property;
		Vector3 now = tween.Value();
		Vector3 given = new Vector3(Get(args, "x", now.x), Get(args, "y", now.y), Get(args, "z", now.z));
		if (property == "alpha") given.x = Get(args, "alpha", now.x);
		tween.from = backToNow ? given : now;
		tween.to = backToNow ? now : given;
		tween.time = Get(args, "time", 1);
		tween.delay = Get(args, "delay", 0);
		// Only the string "easeOutQuint" eases here, and everything else runs linear. Real iTween
		// eases every named curve, accepts its EaseType enum as well as strings, and defaults to
		// easeOutExpo.
		tween.easeOut = (args["easetype"] as string) == "easeOutQuint";
		if (backToNow) tween.Apply(tween.from);
	}

	static float Get(Hashtable args, string key, float fallback)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;
	}

	Vector3 Value()
	{
		if (property == "scale") return transform.localScale;
		if (property == "position") return transform.position;
		Renderer renderer = GetComponent<Renderer>();
		return new Vector3(renderer == null ? 1 : renderer.material.color.a, 0, 0);
	}

	void Apply(Vector3 v)
	{
		if (property == "scale") transform.localScale = v;
		else if (property == "position") transform.position = v;
		else if (GetComponent<Renderer>() != null) GetComponent<Renderer>().material.color.a = v.x;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed < delay) return;
		float t = time <= 0 ? 1 : Math.Min(1, (elapsed - delay) / time);
		if (easeOut) t = 1 - (float)Math.Pow(1 - t, 5);
		Apply(from + (to - from) * t);
		if (t >= 1)
		{
			Apply(to);
			Destroy(this);
		}
	}
}
