// Stand-in for NGUI's UIRoot: the virtual screen height the UI is laid out for.
using UnityEngine;

public class UIRoot : MonoBehaviour
{
	/// <summary>NGUI's default; the scene would set its own.</summary>
	public int manualHeight = 720;
}
