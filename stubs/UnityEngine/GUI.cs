// A plain stand-in for the Unity engine: its immediate-mode GUI, styles, textures and resources.
// Each GUI call writes a line instead of drawing: that is how a person and the tests see the screen.
using System;
using System.IO;

namespace UnityEngine {

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (Vector3 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString () {
			return "(" + x.ToString("0.##") + ", " + y.ToString("0.##") + ") " + width.ToString("0.##") + "x" + height.ToString("0.##");
		}
	}

	public struct Color {
		public float r, g, b, a;

		public static Color black = new Color { a = 1 };
	}

	public enum FontStyle {
		Normal, Bold
	}

	public class Font : Object {
	}

	public class Texture : Object {
	}

	public class Texture2D : Texture {
	}

	public class GUIStyleState {
		public Texture2D background;
		public Color textColor;
	}

	public class GUIStyle {
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyleState hover = new GUIStyleState();
		public GUIStyleState active = new GUIStyleState();
		public int fontSize;
		public Font font;
		public FontStyle fontStyle;
	}

	public class GUISkin : Object {
	}

	public static class GUI {
		public static GUISkin skin;
		// The open group's rect: the positions of the calls inside it are relative to it.
		static Rect group;

		public static void BeginGroup (Rect position) {
			Write("BeginGroup", position, "");
			group = OnScreen(position);
		}

		public static void EndGroup () {
			group = new Rect();
			Console.WriteLine("EndGroup");
		}

		/// <summary>True, once, for the button that holds the frame's tap.</summary>
		public static bool Button (Rect position, string text, GUIStyle style) {
			bool pressed = Input.tap.HasValue && OnScreen(position).Contains(Input.tap.Value);
			if (pressed)
				Input.tap = null;
			Write("Button", position, (text != "" ? text : Name(style.normal.background)) + (pressed ? " pressed" : ""));
			return pressed;
		}

		public static void Box (Rect position, string text, GUIStyle style) {
			Write("Box", position, text);
		}

		// A null texture is reported and skipped, as Unity warns and goes on.
		public static void DrawTexture (Rect position, Texture image) {
			Write("DrawTexture", position, Name(image));
		}

		public static float VerticalSlider (Rect position, float value, float topValue, float bottomValue) {
			Write("VerticalSlider", position, value.ToString());
			return value;
		}

		static string Name (Texture texture) {
			return texture ? texture.name : "null texture";
		}

		static Rect OnScreen (Rect position) {
			return new Rect(group.x + position.x, group.y + position.y, position.width, position.height);
		}

		static void Write (string kind, Rect position, string text) {
			Console.WriteLine((kind + " " + OnScreen(position) + " " + text).TrimEnd());
		}
	}

	public static class Resources {
		/// <summary>
		/// The Texture2D, or the Font for a font file, at that path under the Resources folder beside
		/// the built assembly; null where there is none, as in Unity.
		/// </summary>
		public static Object Load (string path) {
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			string name = Path.GetFileName(path);
			string[] files = Directory.Exists(folder) ? Directory.GetFiles(folder, name + ".*") : new string[0];
			if (files.Length == 0)
				return null;
			if (files[0].EndsWith(".ttf"))
				return new Font { name = name };
			return new Texture2D { name = name };
		}
	}
}
