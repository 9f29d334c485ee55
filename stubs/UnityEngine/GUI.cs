// Stand-in for the Unity engine: the immediate-mode GUI. Nothing is drawn; every call of a frame is
// kept for `show`. GUI rects count y from the top of the screen.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class GUI
	{
		internal static readonly List<string> calls = new List<string>();

		public static int depth;
		public static GUISkin skin = new GUISkin();

		public static void DrawTexture(Rect position, Texture image)
		{
			if (image != null)
				calls.Add("DrawTexture " + image.name + " " + position);
		}

		public static void Label(Rect position, string text)
		{
			calls.Add("Label \"" + text.Replace("\n", "\\n") + "\" " + position);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Label(position, text);
		}

		// True on the frame the left button is released with the pointer inside position.
		public static bool Button(Rect position, string text)
		{
			calls.Add("Button \"" + text + "\" " + position);
			return Input.GetMouseButtonUp(0) && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}
	}

	public class GUISkin
	{
		public GUIStyle label = new GUIStyle();
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public int fontSize;

		// 7 px a character of the longest line by 16 px a line.
		public Vector2 CalcSize(GUIContent content)
		{
			var lines = content.text.Split('\n');
			return new Vector2(7 * lines.Max(line => line.Length), 16 * lines.Length);
		}
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIContent
	{
		public string text;

		public GUIContent(string text)
		{
			this.text = text;
		}
	}
}
