// Stand-in for iTween: each tween is a component on its target that moves, scales, rotates or
// shakes the transform over the engine's simulated clock (for "time", else distance / "speed"),
// loops or ping-pongs, and sends onComplete when it ends. Keys are case-insensitive; the easing
// curves are the usual ones, and a tween with no easeType is linear.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum LoopType { none, loop, pingPong }
	public enum EaseType { linear, easeInBack, easeOutBack, easeInBounce, easeInElastic }

	string kind;
	Hashtable args;
	Vector3 from, to;
	float duration, elapsed;
	bool back;

	public static Hashtable Hash(params object[] args) {
		Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args); }
	public static void ShakePosition(GameObject target, Hashtable args) { Launch(target, "shake", args); }

	public static void Stop(GameObject target) {
		foreach (Component component in target.components.ToArray())
			if (component is iTween) Destroy(component);
	}

	/// <summary>
	/// Keys such as delay are never read, unlike iTween, which waits that long before the tween
	/// starts.
	/// </summary>
	static void Launch(GameObject target, string kind, Hashtable args) {
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.from = tween.Get();
		// A shake's x, y and z are its amounts; otherwise they replace the axes they name.
		Vector3 end = args.ContainsKey("position") ? (Vector3)args["position"] : kind == "shake" ? Vector3.zero : tween.from;
		tween.to = new Vector3(tween.Value("x", end.x), tween.Value("y", end.y), tween.Value("z", end.z));
		tween.duration = args.ContainsKey("time") ? tween.Value("time", 0)
			: args.ContainsKey("speed") ? Vector3.Distance(tween.from, tween.to) / tween.Value("speed", 1) : 1;
	}

	float Value(string key, float otherwise) { return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise; }

	Vector3 Get() { return kind == "scale" ? transform.localScale : kind == "rotate" ? transform.eulerAngles : transform.position; }

	void Set(Vector3 value) {
		if (kind == "scale") transform.localScale = value;
		else if (kind == "rotate") transform.eulerAngles = value;
		else transform.position = value;
	}

	void Update() {
		elapsed += Time.deltaTime;
		float t = duration > 0 ? Math.Min(elapsed / duration, 1) : 1;
		if (kind == "shake")
			Set(from + new Vector3(Shake(to.x), Shake(to.y), Shake(to.z)) * (1 - t));
		else
			Set(from + (to - from) * Ease(back ? 1 - t : t));
		if (t < 1) return;
		elapsed = 0;
		LoopType loop = args.ContainsKey("loopType") ? (LoopType)args["loopType"] : LoopType.none;
		if (loop == LoopType.pingPong) back = !back;
		if (loop != LoopType.none) return;
		Destroy(this);
		if (args.ContainsKey("onComplete"))
			(args.ContainsKey("onCompleteTarget") ? (GameObject)args["onCompleteTarget"] : gameObject).SendMessage((string)args["onComplete"]);
	}

	static float Shake(float amount) { return UnityEngine.Random.Range(-amount, amount); }

	float Ease(float t) {
		const float s = 1.70158f;
		// Unlike iTween, whose ease is easeOutExpo when no easeType is given.
		switch (args.ContainsKey("easeType") ? (EaseType)args["easeType"] : EaseType.linear) {
		case EaseType.easeInBack: return t * t * ((s + 1) * t - s);
		case EaseType.easeOutBack: t -= 1; return t * t * ((s + 1) * t + s) + 1;
		case EaseType.easeInBounce: return 1 - Bounce(1 - t);
		case EaseType.easeInElastic: return t <= 0 || t >= 1 ? t : -(float)(Math.Pow(2, 10 * (t - 1)) * Math.Sin((t - 1.075) * 2 * Math.PI / 0.3));
		default: return t;
		}
	}

	static float Bounce(float t) {
		if (t < 1 / 2.75f) return 7.5625f * t * t;
		if (t < 2 / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + .75f; }
		if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + .9375f; }
		t -= 2.625f / 2.75f;
		return 7.5625f * t * t + .984375f;
	}
}
