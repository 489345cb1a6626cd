// Stand-in for the engine's immediate-mode GUI (the engine is not on these machines): each call
// adds what it draws to Engine.Drawn, with its rect in screen pixels through GUI.matrix and the
// groups and scroll views around it. A click queued for the frame goes to the first button or
// text field that it falls in; typed keys go to the focused text field.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ScaleMode { StretchToFill, ScaleToFit }

	public enum TextAnchor { UpperLeft, MiddleLeft, MiddleCenter }

	public class GUIStyle
	{
		public static readonly GUIStyle none = new GUIStyle();

		public TextAnchor alignment;
	}

	public class GUIContent
	{
		public static readonly GUIContent none = new GUIContent();

		public string text = "";
	}

	public class GUISettings
	{
		public Color cursorColor;
	}

	public class GUISkin
	{
		public GUISettings settings = new GUISettings();
	}

	public static class GUIUtility
	{
		// The pivot is in screen pixels; the rotation goes in front of the current matrix.
		public static void RotateAroundPivot(float angle, Vector2 pivot)
		{
			Vector3 p = new Vector3(pivot.x, pivot.y, 0);
			GUI.matrix = Matrix4x4.TRS(p, Quaternion.Euler(0, 0, angle), Vector3.one) * Matrix4x4.TRS(-p, Quaternion.identity, Vector3.one) * GUI.matrix;
		}
	}

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static Color color = Color.white;
		public static GUISkin skin = new GUISkin();

		// The focused text field, by its rect on screen.
		internal static Rect? focus;
		// Where the groups and scroll views around a call put it, and what they let show.
		static Vector2 origin;
		static Rect clip;
		static readonly Stack<KeyValuePair<Vector2, Rect>> groups = new Stack<KeyValuePair<Vector2, Rect>>();

		// Each OnGUI starts afresh.
		internal static void Begin()
		{
			matrix = Matrix4x4.identity;
			color = Color.white;
			origin = Vector2.zero;
			clip = new Rect(-1e9f, -1e9f, 2e9f, 2e9f);
			groups.Clear();
		}

		// As in the engine, an OnGUI that leaves a group or scroll view open logs an error.
		internal static void End()
		{
			if (groups.Count > 0)
				Debug.LogError("GUI groups left open: " + groups.Count);
		}

		static Rect Place(Rect r) { return new Rect(r.x + origin.x, r.y + origin.y, r.width, r.height); }

		static bool Overlaps(Rect a, Rect b) { return a.x < b.x + b.width && b.x < a.x + a.width && a.y < b.y + b.height && b.y < a.y + a.height; }

		static Rect Intersect(Rect a, Rect b)
		{
			float x = Math.Max(a.x, b.x), y = Math.Max(a.y, b.y);
			return new Rect(x, y, Math.Max(0, Math.Min(a.x + a.width, b.x + b.width) - x), Math.Max(0, Math.Min(a.y + a.height, b.y + b.height) - y));
		}

		// A screen pixel in this OnGUI's space, through the inverse of the matrix.
		static Vector2 FromScreen(Vector2 p)
		{
			float a = matrix[0, 0], b = matrix[0, 1], c = matrix[1, 0], d = matrix[1, 1];
			float x = p.x - matrix[0, 3], y = p.y - matrix[1, 3], det = a * d - b * c;
			return new Vector2((d * x - b * y) / det, (a * y - c * x) / det);
		}

		static Rect ToScreen(Rect placed)
		{
			Vector3 corner = matrix.MultiplyPoint(new Vector3(placed.x, placed.y, 0));
			float sx = (float)Math.Sqrt(matrix[0, 0] * matrix[0, 0] + matrix[1, 0] * matrix[1, 0]);
			float sy = (float)Math.Sqrt(matrix[0, 1] * matrix[0, 1] + matrix[1, 1] * matrix[1, 1]);
			return new Rect(corner.x, corner.y, placed.width * sx, placed.height * sy);
		}

		static void Draw(string kind, Rect r, string text)
		{
			Rect placed = Place(r);
			if (!Overlaps(placed, clip))
				return;
			float rotation = (float)Math.Atan2(matrix[1, 0], matrix[0, 0]) * Mathf.Rad2Deg;
			Engine.Drawn.Add(new Drawing { kind = kind, text = text, rect = ToScreen(placed), rotation = rotation, alpha = color.a });
		}

		// Takes the frame's click when it falls in r and shows there.
		static bool Hit(Rect r)
		{
			if (Engine.click == null)
				return false;
			Vector2 p = FromScreen(Engine.click.Value);
			if (!Place(r).Contains(p) || !clip.Contains(p))
				return false;
			Engine.click = null;
			return true;
		}

		public static void DrawTexture(Rect position, Texture image) { DrawTexture(position, image, ScaleMode.StretchToFill); }

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode)
		{
			if (image != null)
				Draw("texture", position, image.name);
		}

		public static void Label(Rect position, string text) { Draw("label", position, text); }
		public static void Label(Rect position, string text, GUIStyle style) { Draw("label", position, text); }

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Draw("button", position, text);
			return Hit(position);
		}

		public static bool Button(Rect position, GUIContent content, GUIStyle style) { return Button(position, content.text, style); }
		public static bool Button(Rect position, Texture image) { return Button(position, image, GUIStyle.none); }
		public static bool Button(Rect position, Texture image, GUIStyle style) { return Button(position, image ? image.name : "", style); }

		public static string TextField(Rect position, string text, GUIStyle style) { return TextField(position, text, -1, style); }

		// A click on the field focuses it; keys typed for the frame then go to its end, a
		// backspace takes the last character, and nothing goes past maxLength.
		public static string TextField(Rect position, string text, int maxLength, GUIStyle style)
		{
			Rect onScreen = ToScreen(Place(position));
			if (Hit(position))
				focus = onScreen;
			if (focus.Equals(onScreen))
			{
				foreach (char key in Engine.keys)
				{
					if (key == '\b')
						text = text.Length > 0 ? text.Substring(0, text.Length - 1) : text;
					else if (maxLength < 0 || text.Length < maxLength)
						text += key;
				}
				Engine.keys = "";
			}
			Draw("field", position, text);
			return text;
		}

		static void Push(Rect placed, Vector2 inside)
		{
			groups.Push(new KeyValuePair<Vector2, Rect>(origin, clip));
			clip = Intersect(clip, placed);
			origin = inside;
		}

		static void Pop()
		{
			if (groups.Count == 0)
				return;
			origin = groups.Peek().Key;
			clip = groups.Pop().Value;
		}

		public static void BeginGroup(Rect position, GUIStyle style)
		{
			Rect placed = Place(position);
			Push(placed, new Vector2(placed.x, placed.y));
		}

		public static void EndGroup() { Pop(); }

		// The wheel scrolls the view it turns over; the scroll stays within the content.
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
		{
			Rect placed = Place(position);
			Vector2 pointer = FromScreen(Engine.pointer);
			if (Engine.wheel != 0 && placed.Contains(pointer) && clip.Contains(pointer))
			{
				scrollPosition.y += Engine.wheel;
				Engine.wheel = 0;
			}
			scrollPosition.x = Mathf.Clamp(scrollPosition.x, 0, Math.Max(0, viewRect.width - position.width));
			scrollPosition.y = Mathf.Clamp(scrollPosition.y, 0, Math.Max(0, viewRect.height - position.height));
			Push(placed, new Vector2(placed.x - scrollPosition.x - viewRect.x, placed.y - scrollPosition.y - viewRect.y));
			return scrollPosition;
		}

		public static void EndScrollView() { Pop(); }
	}
}
