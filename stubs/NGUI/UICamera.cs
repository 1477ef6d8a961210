// Stand-in for NGUI's UICamera: the shared event state the views read (genericEventHandler,
// currentTouch.current, lastHit) and Click, the entry point through which the host and the tests
// deliver a player's click on an object (the raycast that NGUI would make is not modelled).
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public class MouseOrTouch
	{
		/// <summary>The object under the touch: during a click, the clicked object.</summary>
		public GameObject current;
	}

	/// <summary>Receives a copy of every event, whatever object it was meant for.</summary>
	public static GameObject genericEventHandler;
	public static MouseOrTouch currentTouch = new MouseOrTouch();
	public static RaycastHit lastHit;

	/// <summary>Delivers a click on go, as NGUI does: to go's own UIEventListener, then to the
	/// generic event handler's, with currentTouch.current set to go. An object that is not active
	/// cannot be hit, so it gets nothing (returns false).</summary>
	public static bool Click(GameObject go)
	{
		if (go == null || !go.activeInHierarchy) return false;
		currentTouch.current = go;
		UIEventListener own = go.GetComponent<UIEventListener>();
		if (own != null) own.OnClick();
		if (genericEventHandler != null && genericEventHandler != go)
		{
			UIEventListener generic = genericEventHandler.GetComponent<UIEventListener>();
			if (generic != null) generic.OnClick();
		}
		return true;
	}
}
