// Stand-in for the iTween library, which can't be had here: only ScaleFrom, ScaleTo and FadeTo,
// each run frame by frame on Engine as a small component on its target. Not the real library.
using UnityEngine;

public class iTween : MonoBehaviour {
	Vector3 fromScale, toScale;
	float fromAlpha, toAlpha, duration, elapsed;
	bool fade;

	public static void ScaleFrom(GameObject target, Vector3 scale, float time) {
		iTween t = Add(target, time);
		t.fromScale = scale;
		t.toScale = target.transform.localScale;
		target.transform.localScale = scale;
	}

	public static void ScaleTo(GameObject target, Vector3 scale, float time) {
		iTween t = Add(target, time);
		t.fromScale = target.transform.localScale;
		t.toScale = scale;
	}

	public static void FadeTo(GameObject target, float alpha, float time) {
		SpriteRenderer r = target.GetComponent<SpriteRenderer>();
		if (r == null) return;
		iTween t = Add(target, time);
		t.fade = true;
		t.fromAlpha = r.color.a;
		t.toAlpha = alpha;
	}

	static iTween Add(GameObject target, float time) {
		iTween t = target.AddComponent<iTween>();
		t.duration = time;
		return t;
	}

	void Update() {
		elapsed += Time.deltaTime;
		float k = duration <= 0f || elapsed >= duration - 0.001f ? 1f : elapsed / duration;
		if (fade) {
			SpriteRenderer r = gameObject.GetComponent<SpriteRenderer>();
			Color c = r.color;
			c.a = fromAlpha + (toAlpha - fromAlpha) * k;
			r.color = c;
		}
		else {
			transform.localScale = new Vector3(fromScale.x + (toScale.x - fromScale.x) * k,
				fromScale.y + (toScale.y - fromScale.y) * k, fromScale.z + (toScale.z - fromScale.z) * k);
		}
		if (k >= 1f) Destroy(this);
	}
}
