// Stand-in for NGUI's TweenAlpha: tweens the alpha of the widgets on its object and under it.
using UnityEngine;

public class TweenAlpha : UITweener
{
	public float from, to;
	float value = 1f;

	protected override void OnUpdate(float factor)
	{
		value = from * (1f - factor) + to * factor;
		foreach (UIWidget widget in GetComponentsInChildren<UIWidget>(true)) widget.alpha = value;
	}

	public static TweenAlpha Begin(GameObject go, float duration, float alpha)
	{
		TweenAlpha tween = Begin<TweenAlpha>(go, duration);
		UIWidget widget = go.GetComponentInChildren<UIWidget>();
		tween.from = widget != null ? widget.alpha : tween.value;
		tween.to = alpha;
		return tween;
	}
}
