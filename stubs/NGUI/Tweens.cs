// Stand-in for NGUI's tweens: Begin moves a value from its current state to the target over the
// duration, on unscaled time (so menus animate while the game is paused), then disables itself.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public float duration = 1f;
	float mFactor, mLast;

	protected abstract void Sample (float factor);

	protected static T Begin<T> (GameObject go, float duration) where T : UITweener
	{
		T tw = go.GetComponent<T>();
		if (tw == null) tw = go.AddComponent<T>();
		tw.duration = duration;
		tw.mFactor = 0f;
		tw.mLast = Time.realtimeSinceStartup;
		tw.enabled = true;
		return tw;
	}

	void OnEnable () { mLast = Time.realtimeSinceStartup; }

	void Update ()
	{
		float now = Time.realtimeSinceStartup;
		mFactor = duration > 0f ? Mathf.Clamp01(mFactor + (now - mLast) / duration) : 1f;
		mLast = now;
		Sample(mFactor);
		if (mFactor >= 1f) enabled = false;
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;
	protected override void Sample (float f) { transform.localPosition = Vector3.Lerp(from, to, f); }

	public static TweenPosition Begin (GameObject go, float duration, Vector3 pos)
	{
		TweenPosition tw = Begin<TweenPosition>(go, duration);
		tw.from = go.transform.localPosition;
		tw.to = pos;
		return tw;
	}
}

public class TweenScale : UITweener
{
	public Vector3 from, to;
	protected override void Sample (float f) { transform.localScale = Vector3.Lerp(from, to, f); }

	public static TweenScale Begin (GameObject go, float duration, Vector3 scale)
	{
		TweenScale tw = Begin<TweenScale>(go, duration);
		tw.from = go.transform.localScale;
		tw.to = scale;
		return tw;
	}
}

// Tweens the colour of the widget on the same object.
public class TweenColor : UITweener
{
	public Color from, to;
	protected override void Sample (float f) { GetComponent<UIWidget>().color = Color.Lerp(from, to, f); }

	public static TweenColor Begin (GameObject go, float duration, Color color)
	{
		TweenColor tw = Begin<TweenColor>(go, duration);
		tw.from = go.GetComponent<UIWidget>().color;
		tw.to = color;
		return tw;
	}
}
