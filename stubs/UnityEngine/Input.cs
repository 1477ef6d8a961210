// Stand-in for UnityEngine.Input: touches, keys and the mouse as the host feeds them for a frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum KeyCode { None, Escape }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
		public int tapCount;
	}

	public static class Input
	{
		static readonly List<Touch> touches = new List<Touch>();
		static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		static bool buttonHeld, buttonReleased;

		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static Vector3 mousePosition { get; private set; }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		public static bool GetButton(string buttonName) { return buttonName == "Fire1" && buttonHeld; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && buttonReleased; }

		/// <summary>Host side: the touches of the next frame.</summary>
		public static void SetTouches(params Touch[] frameTouches) { touches.Clear(); touches.AddRange(frameTouches); }

		/// <summary>Host side: a key pressed in the next frame.</summary>
		public static void PressKey(KeyCode key) { keysDown.Add(key); }

		/// <summary>Host side: the mouse (Fire1) held at a screen position, or released.</summary>
		public static void SetMouse(Vector3 position, bool held)
		{
			buttonReleased = buttonHeld && !held;
			buttonHeld = held;
			mousePosition = position;
		}

		internal static void EndFrame()
		{
			keysDown.Clear();
			buttonReleased = false;
		}
	}
}
