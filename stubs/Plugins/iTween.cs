// Stand-in for the iTween tweening library (outside code), written from this game's calls: MoveTo, ScaleTo
// and FadeTo with x, y, alpha, time, delay, easetype and onComplete; other keys are ignored.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear,
		easeOutQuint,
		easeInOutQuart,
		easeOutElastic
	}

	string kind;
	Hashtable args;
	float elapsed;
	bool running;
	Vector3 from, to;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, "move", args);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Launch(target, "scale", args);
	}

	public static void FadeTo(GameObject target, Hashtable args)
	{
		Launch(target, "fade", args);
	}

	static void Launch(GameObject target, string kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
	}

	float Get(string key, float value)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : value;
	}

	Vector3 Value
	{
		get
		{
			if (kind == "move")
				return transform.position;
			if (kind == "scale")
				return transform.localScale;
			return new Vector3(guiTexture.color.a, 0, 0);
		}
		set
		{
			if (kind == "move")
				transform.position = value;
			else if (kind == "scale")
				transform.localScale = value;
			else
				guiTexture.color = new Color(guiTexture.color.r, guiTexture.color.g, guiTexture.color.b, value.x);
		}
	}

	// Waits for the delay, takes the value it starts from, eases to the target, then calls back and removes itself.
	void Update()
	{
		elapsed += Time.deltaTime;
		float delay = Get("delay", 0), time = Get("time", 1);
		if (elapsed < delay)
			return;
		if (!running)
		{
			running = true;
			from = Value;
			to = kind == "fade" ? new Vector3(Get("alpha", 0), 0, 0) : new Vector3(Get("x", from.x), Get("y", from.y), from.z);
		}
		float t = time > 0 ? Mathf.Clamp((elapsed - delay) / time, 0, 1) : 1;
		float e = Ease(t);
		Value = new Vector3(from.x + (to.x - from.x) * e, from.y + (to.y - from.y) * e, from.z + (to.z - from.z) * e);
		if (t < 1)
			return;
		if (args.ContainsKey("onComplete"))
			((GameObject)args["onCompleteTarget"]).SendMessage((string)args["onComplete"]);
		Destroy(this);
	}

	float Ease(float t)
	{
		object name = args["easetype"];
		// No easetype gives linear in this stub, unlike iTween, whose default is easeOutExpo; an
		// ease name that iTween knows but this enum lacks throws here.
		EaseType ease = name is string ? (EaseType)Enum.Parse(typeof(EaseType), (string)name) : name is EaseType ? (EaseType)name : EaseType.linear;
		switch (ease)
		{
		case EaseType.easeOutQuint:
			return 1 - MathF.Pow(1 - t, 5);
		case EaseType.easeInOutQuart:
			return t < 0.5f ? 8 * MathF.Pow(t, 4) : 1 - 8 * MathF.Pow(1 - t, 4);
		case EaseType.easeOutElastic:
			return t == 0 || t == 1 ? t : MathF.Pow(2, -10 * t) * MathF.Sin((t * 10 - 0.75f) * 2 * MathF.PI / 3) + 1;
		}
		return t;
	}
}
