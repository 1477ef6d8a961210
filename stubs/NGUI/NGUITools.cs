// Stand-in for NGUI's NGUITools: adds a widget on a new child object.
using UnityEngine;

public static class NGUITools
{
	public static T AddWidget<T>(GameObject parent) where T : UIWidget
	{
		GameObject go = new GameObject(typeof(T).Name);
		go.layer = parent.layer;
		go.transform.parent = parent.transform;
		go.transform.localPosition = Vector3.zero;
		go.transform.localRotation = Quaternion.identity;
		go.transform.localScale = Vector3.one;
		return go.AddComponent<T>();
	}
}
