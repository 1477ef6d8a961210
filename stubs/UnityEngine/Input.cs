// Stand-in for UnityEngine.Input: touches and keys as the host feeds them for a frame; the device
// has no mouse.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum KeyCode { None, Escape }

	public struct Touch
	{
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	public static class Input
	{
		static readonly List<Touch> touches = new List<Touch>();
		static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static Vector3 mousePosition { get { return Vector3.zero; } }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		public static bool GetButton(string buttonName) { return false; }
		public static bool GetMouseButtonUp(int button) { return false; }

		/// <summary>Host side: the touches of the next frame.</summary>
		public static void SetTouches(params Touch[] frameTouches) { touches.Clear(); touches.AddRange(frameTouches); }

		/// <summary>Host side: a key pressed in the next frame.</summary>
		public static void PressKey(KeyCode key) { keysDown.Add(key); }

		internal static void EndFrame() { keysDown.Clear(); }
	}
}
