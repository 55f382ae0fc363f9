// Stand-in for the Unity engine: the immediate-mode GUI, which records what each frame draws and answers taps.
using System.Globalization;

namespace UnityEngine
{
	public static class GUI
	{
		public static bool enabled = true;

		/// <summary>
		/// Nothing drawn in this stub is tinted by this colour, unlike in Unity.
		/// </summary>
		public static Color color = Color.white;

		/// <summary>
		/// This stub ignores the style argument here and in Box and Button, unlike Unity, where the
		/// style sets the font, colour and layout.
		/// </summary>
		public static void Label (Rect position, string text, GUIStyle style)
		{
			Engine.Running.Draw ("label", text, position);
		}

		public static void Box (Rect position, string text, GUIStyle style)
		{
			Engine.Running.Draw ("box", text, position);
		}

		public static bool Button (Rect position, string text, GUIStyle style)
		{
			Engine.Running.Draw ("button", text, position);
			return enabled && Engine.Running.TakeTap (position);
		}

		public static void DrawTexture (Rect position, Texture image)
		{
			Engine.Running.Draw ("texture", image.name, position);
		}
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState ();
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (float px, float py)
		{
			return px >= x && px < x + width && py >= y && py < y + height;
		}

		public override string ToString ()
		{
			return string.Format (CultureInfo.InvariantCulture, "({0:0.#}, {1:0.#}, {2:0.#}, {3:0.#})", x, y, width, height);
		}
	}

	public class Texture
	{
		public string name;
	}

	public class Texture2D : Texture
	{
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a = 1)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color (1, 1, 1); } }

		public static Color black { get { return new Color (0, 0, 0); } }
	}
}
