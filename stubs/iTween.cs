// Replacement for the iTween library: MoveTo, ScaleTo and FadeTo with the keys the game passes (x, y,
// alpha, time, delay, easetype, looptype). Each tween is a component on its target, run every frame on
// game time; it starts from the value at the end of its delay and removes itself when done.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	string kind;
	Hashtable args;
	float delay, time, done;
	bool running;
	Vector2 from, to;
	List<(GUIElement element, float alpha)> faded;

	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Add(target, "move", args);
	public static void ScaleTo(GameObject target, Hashtable args) => Add(target, "scale", args);
	/// <summary>Fades the GUI element of the target and those of all its children.</summary>
	public static void FadeTo(GameObject target, Hashtable args) => Add(target, "fade", args);

	static void Add(GameObject target, string kind, Hashtable args)
	{
		var tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.delay = Get(args, "delay", 0);
		tween.time = Get(args, "time", 1);
	}

	static float Get(Hashtable args, string key, float otherwise) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;

	static IEnumerable<GUIElement> Elements(Transform t) =>
		t.gameObject.components.OfType<GUIElement>().Concat(t.Cast<Transform>().SelectMany(Elements));

	Vector3 Value => kind == "move" ? transform.position : transform.localScale;

	void Update()
	{
		if ((delay -= Time.deltaTime) > 0) return;
		if (!running)
		{
			running = true;
			from = Value;
			to = new Vector2(Get(args, "x", from.x), Get(args, "y", from.y));
			if (kind == "fade") faded = Elements(transform).Select(e => (e, e.color.a)).ToList();
		}
		done = Math.Min(1, done + Time.deltaTime / time);
		Apply(done == 1 ? 1 : Ease(done));
		if (done < 1) return;
		if ((args["looptype"] as string) != "pingPong") Destroy(this);
		else (from, to, done) = (to, from, 0);
	}

	void Apply(float t)
	{
		if (kind == "fade")
		{
			foreach (var (element, alpha) in faded) element.color.a = alpha + (Get(args, "alpha", 0) - alpha) * t;
			return;
		}
		// Only the axes given move, so a parent's own tween still carries the others.
		var v = Value;
		if (args.ContainsKey("x")) v.x = from.x + (to.x - from.x) * t;
		if (args.ContainsKey("y")) v.y = from.y + (to.y - from.y) * t;
		if (kind == "move") transform.position = v;
		else transform.localScale = v;
	}

	float Ease(float t) => (args["easetype"] as string) switch
	{
		"easeInExpo" => MathF.Pow(2, 10 * (t - 1)),
		"easeOutElastic" => MathF.Pow(2, -10 * t) * MathF.Sin((t - 0.075f) * 2 * MathF.PI / 0.3f) + 1,
		_ => 1 - MathF.Pow(2, -10 * t)
	};
}
