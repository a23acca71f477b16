// Stand-in for the LeanTween tweening library (outside code), written from this game's calls: move of an
// LTRect with ease, delay and onComplete, advanced by a LeanTween behaviour on an object of its own.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType
{
	linear,
	easeInOutQuad
}

public class LTRect
{
	public Rect rect;

	public LTRect(float x, float y, float width, float height)
	{
		rect = new Rect(x, y, width, height);
	}
}

public class LTDescr
{
	internal LTRect target;
	internal Vector2 from, to;
	internal float time, delay, elapsed;
	internal bool running;
	internal LeanTweenType ease;
	internal Action onComplete;

	public LTDescr setEase(LeanTweenType ease)
	{
		this.ease = ease;
		return this;
	}

	public LTDescr setDelay(float delay)
	{
		this.delay = delay;
		return this;
	}

	public LTDescr setOnComplete(Action onComplete)
	{
		this.onComplete = onComplete;
		return this;
	}
}

public class LeanTween : MonoBehaviour
{
	static LeanTween runner;
	static readonly List<LTDescr> tweens = new List<LTDescr>();

	// The first move of a scene puts the runner on a new object; the scene's load destroys it with its tweens.
	public static LTDescr move(LTRect ltRect, Vector2 to, float time)
	{
		if (!runner)
		{
			tweens.Clear();
			runner = new GameObject("LeanTween").AddComponent<LeanTween>();
		}
		LTDescr tween = new LTDescr { target = ltRect, to = to, time = time };
		tweens.Add(tween);
		return tween;
	}

	void Update()
	{
		foreach (LTDescr d in tweens.ToArray())
		{
			d.elapsed += Time.deltaTime;
			if (d.elapsed < d.delay)
				continue;
			if (!d.running)
			{
				d.running = true;
				d.from = new Vector2(d.target.rect.x, d.target.rect.y);
			}
			float t = d.time > 0 ? Mathf.Clamp((d.elapsed - d.delay) / d.time, 0, 1) : 1;
			float e = d.ease == LeanTweenType.easeInOutQuad ? (t < 0.5f ? 2 * t * t : 1 - 2 * (1 - t) * (1 - t)) : t;
			d.target.rect.x = d.from.x + (d.to.x - d.from.x) * e;
			d.target.rect.y = d.from.y + (d.to.y - d.from.y) * e;
			if (t < 1)
				continue;
			tweens.Remove(d);
			if (d.onComplete != null)
				d.onComplete();
		}
	}
}
