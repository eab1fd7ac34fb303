// Stand-in for Unity 4's Input (UnityEngine) on a phone: one touch, which the mouse follows, and
// the back key. SetTouch and SetKey are the host side (not Unity's API).
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		static Touch touch;
		static HashSet<KeyCode> keys = new HashSet<KeyCode> (), pressed = new HashSet<KeyCode> ();

		public static int touchCount { get; private set; }
		public static Vector3 mousePosition { get { return touch.position; } }

		public static Touch GetTouch (int index) { return touch; }

		public static bool GetMouseButtonDown (int button) { return touchCount > 0 && touch.phase == TouchPhase.Began; }

		// True only in the frame the key goes down.
		public static bool GetKeyDown (KeyCode key) { return pressed.Contains (key); }

		// Sets touch 0 for the next frame.
		public static void SetTouch (TouchPhase phase, Vector2 screenPosition)
		{
			touch.phase = phase;
			touch.position = screenPosition;
			touchCount = 1;
		}

		public static void SetKey (KeyCode key, bool down)
		{
			if (!down)
				keys.Remove (key);
			else if (keys.Add (key))
				pressed.Add (key);
		}

		// After a frame a touch that began is Stationary, and one that ended is lifted.
		internal static void NextFrame ()
		{
			pressed.Clear ();
			if (touch.phase == TouchPhase.Began)
				touch.phase = TouchPhase.Stationary;
			else if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
				touchCount = 0;
		}
	}
}
