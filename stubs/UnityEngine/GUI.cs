// A stand-in for the Unity engine's immediate GUI, in place of its renderer: each control drawn adds a
// line to `drawn`, which the host reads and clears each frame. A click that the host sets for a frame
// is taken by the first Button, Toggle or TextField drawn whose rect holds it.
using System.Collections.Generic;

namespace UnityEngine {
	public class GUIStyle {
		public string name;
		public TextAnchor alignment;
		public int fontSize;

		public static implicit operator GUIStyle(string name){
			return new GUIStyle { name = name };
		}
	}

	public class GUISkin {
		public GUIStyle button = new GUIStyle();
		public GUIStyle label = new GUIStyle();
	}

	public static class GUI {
		public static int depth;
		public static Color color;
		public static GUISkin skin = new GUISkin();
		public static List<string> drawn = new List<string>();
		public static Vector2? click;
		public static string typed;

		private static void Draw(string kind, object content, Rect position){
			drawn.Add(kind + " " + ("" + content).Replace("\n", "\\n") + " " + position);
		}

		private static bool Take(Rect position){
			if(click == null || !position.Contains(click.Value))
				return false;
			click = null;
			return true;
		}

		public static void Label(Rect position, string text){ Draw("Label", text, position); }
		public static void Label(Rect position, string text, GUIStyle style){ Draw("Label", text, position); }
		public static void Label(Rect position, Texture image){ Draw("Label", image, position); }
		public static void DrawTexture(Rect position, Texture image){ Draw("Texture", image, position); }
		public static void Box(Rect position, string text){ Draw("Box", text, position); }

		public static bool Button(Rect position, string text, GUIStyle style){
			Draw("Button", text, position);
			return Take(position);
		}

		public static bool Button(Rect position, Texture image, GUIStyle style){
			Draw("Button", image, position);
			return Take(position);
		}

		public static string TextField(Rect position, string text){
			Draw("TextField", text, position);
			return Take(position) && typed != null ? typed : text;
		}

		public static bool Toggle(Rect position, bool value, string text, GUIStyle style){
			Draw("Toggle", value, position);
			return Take(position) != value;
		}
	}
}
