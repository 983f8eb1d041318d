// Small working replacement for the iTween tweening library: Hash, MoveTo and FadeTo, run as a
// component on the engine's frame loop.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	string method;
	Hashtable args;
	float elapsed;
	bool begun;
	Vector3 from;
	GUITexture[] faded;
	float[] fromAlpha;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	/// <summary>
	/// Moves the object's world x, y and/or z, only those given, to their values.
	/// </summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, "move", args);
	}

	/// <summary>
	/// Takes the alpha of the object's GUITextures and its children's to "alpha".
	/// </summary>
	public static void FadeTo(GameObject target, Hashtable args)
	{
		Launch(target, "fade", args);
	}

	/// <summary>
	/// A tween of the same kind on the object is replaced by the new one.
	/// </summary>
	static void Launch(GameObject target, string method, Hashtable args)
	{
		foreach (iTween running in target.components.OfType<iTween>().Where(t => t.method == method).ToList())
			Destroy(running);
		iTween tween = target.AddComponent<iTween>();
		tween.method = method;
		tween.args = args;
	}

	float Number(string key, float missing)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : missing;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float delay = Number("delay", 0), time = Number("time", 1);
		if (elapsed < delay)
			return;
		if (!begun)
		{
			begun = true;
			from = transform.position;
			faded = transform.GetComponentsInChildren<GUITexture>();
			fromAlpha = faded.Select(t => t.alpha).ToArray();
		}
		float t = time > 0 ? Mathf.Clamp01((elapsed - delay) / time) : 1;
		float eased = t == 1 ? 1 : (string)args["easetype"] == "easeInExpo" ? (t == 0 ? 0 : (float)Math.Pow(2, 10 * (t - 1))) : 1 - (float)Math.Pow(2, -10 * t);
		if (method == "move")
		{
			transform.position = new Vector3(Ease("x", from.x, eased), Ease("y", from.y, eased), Ease("z", from.z, eased));
		}
		else
		{
			for (int i = 0; i < faded.Length; i++)
				faded[i].alpha = fromAlpha[i] + (Number("alpha", fromAlpha[i]) - fromAlpha[i]) * eased;
		}
		if (t == 1)
			Destroy(this);
	}

	float Ease(string key, float start, float eased)
	{
		return start + (Number(key, start) - start) * eased;
	}
}
