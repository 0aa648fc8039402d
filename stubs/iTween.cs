// Replacement for iTween (outside code): MoveTo and FadeTo, run linearly on the engine's frames.
// Other keys (easetype and the like) are taken and ignored.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	bool move, running;
	Hashtable args;
	float begin, fromalpha;
	Vector3 from;

	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}
	// x and/or y of the world position.
	public static void MoveTo(GameObject target, Hashtable args) => Add(target, true, args);
	// The alpha of its GUITexture colour, or else of its renderer's material colour.
	public static void FadeTo(GameObject target, Hashtable args) => Add(target, false, args);

	static void Add(GameObject target, bool move, Hashtable args)
	{
		var tween = target.AddComponent<iTween>();
		tween.move = move;
		tween.args = args;
		tween.begin = Time.time + Get(args, "delay", 0);
	}

	static float Get(Hashtable args, string key, float otherwise) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;

	float alpha
	{
		get => guiTexture ? guiTexture.color.a : renderer.material.color.a;
		set
		{
			if (guiTexture) guiTexture.color = new Color(guiTexture.color.r, guiTexture.color.g, guiTexture.color.b, value);
			else renderer.material.color = new Color(renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, value);
		}
	}

	void Update()
	{
		if (Time.time < begin) return;
		if (!running)
		{
			// A tween that begins ends the one of its kind already running on the object.
			foreach (var other in gameObject.components.OfType<iTween>().Where(o => o != this && o.running && o.move == move)) Destroy(other);
			running = true;
			if (move) from = transform.position; else fromalpha = alpha;
		}
		float time = Get(args, "time", 1);
		float t = time > 0 ? (Time.time - begin) / time : 1;
		if (move) transform.position = new Vector3(Mathf.Lerp(from.x, Get(args, "x", from.x), t), Mathf.Lerp(from.y, Get(args, "y", from.y), t), from.z);
		else alpha = Mathf.Lerp(fromalpha, Get(args, "alpha", fromalpha), t);
		if (t >= 1) Destroy(this);
	}
}
