// Stand-in for the Unity engine: input, time and screen, filled by the player loop from the input
// script.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		internal static bool held, down, up;
		internal static Vector3 pointer;
		internal static Touch[] current = new Touch[0];
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

		public static Vector3 mousePosition { get { return pointer; } }
		public static int touchCount { get { return current.Length; } }
		public static Touch[] touches { get { return current; } }

		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
	}

	public struct Touch
	{
		public Vector2 position;
	}

	public enum KeyCode { Space, Escape, LeftArrow, RightArrow }

	public static class Time
	{
		internal static double now;

		public static float time { get { return (float)now; } }
		public static float timeScale = 1;
		// One frame is 1/60 s of real time.
		public static float deltaTime { get { return timeScale / 60f; } }
	}

	public static class Screen
	{
		/// <summary>
		/// This stub fixes the screen at 800 by 600 px and 96 dpi, whereas Unity reports the real
		/// screen or window.
		/// </summary>
		public static int width { get { return 800; } }
		public static int height { get { return 600; } }
		public static float dpi { get { return 96; } }
	}
}
