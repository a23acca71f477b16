// Stand-in for the Unity engine's immediate-mode GUI and GUITexture: hit tests against the host's pointer, and
// drawings recorded in Player.drawn in place of a renderer; not the engine.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class GUIStyle
	{
		public static GUIStyle none = new GUIStyle();
	}

	public static class GUI
	{
		public static bool enabled = true;
		public static int depth;
		public static Matrix4x4 matrix = Matrix4x4.identity;
		internal static readonly Stack<Vector2> offsets = new Stack<Vector2>();

		static Vector2 offset
		{
			get { return offsets.Count == 0 ? new Vector2() : offsets.Peek(); }
		}

		public static void BeginGroup(Rect position)
		{
			offsets.Push(new Vector2(offset.x + position.x, offset.y + position.y));
		}

		public static void EndGroup()
		{
			offsets.Pop();
		}

		// Records the texture with the screen rect, from the bottom left, that holds its corners.
		public static void DrawTexture(Rect position, Texture2D image)
		{
			float[] xs = new float[4], ys = new float[4];
			for (int i = 0; i < 4; i++)
			{
				Vector3 p = matrix.MultiplyPoint3x4(new Vector3(position.x + offset.x + (i & 1) * position.width, position.y + offset.y + (i >> 1) * position.height, 0));
				xs[i] = p.x;
				ys[i] = p.y;
			}
			Player.drawn.Add(new KeyValuePair<Texture2D, Rect>(image, new Rect(xs.Min(), Screen.height - ys.Max(), xs.Max() - xs.Min(), ys.Max() - ys.Min())));
		}

		// True on the frame of a release when the press and the release both fall inside.
		public static bool Button(Rect position, string text, GUIStyle style = null)
		{
			return enabled && Player.up && position.Contains(ToGUI(Player.pressedAt)) && position.Contains(ToGUI(Player.pointer));
		}

		public static bool Toggle(Rect position, bool value, string text, GUIStyle style)
		{
			return Button(position, text, style) ? !value : value;
		}

		static Vector2 ToGUI(Vector2 screen)
		{
			Vector3 p = matrix.inverse.MultiplyPoint3x4(new Vector3(screen.x, Screen.height - screen.y, 0));
			return new Vector2(p.x - offset.x, p.y - offset.y);
		}
	}

	public static class GUIUtility
	{
		// Turns the GUI clockwise by angle degrees about pivot.
		public static void RotateAroundPivot(float angle, Vector2 pivot)
		{
			float c = System.MathF.Cos(angle * System.MathF.PI / 180), s = System.MathF.Sin(angle * System.MathF.PI / 180);
			GUI.matrix = new Matrix4x4(c, -s, pivot.x - c * pivot.x + s * pivot.y, s, c, pivot.y - s * pivot.x - c * pivot.y) * GUI.matrix;
		}
	}

	public class GUITexture : Component
	{
		public Rect pixelInset;
		public Texture2D texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);

		// Screen pixels from the bottom left: the position is a fraction of the screen, the scale a share of it.
		public Rect GetScreenRect()
		{
			Vector3 p = transform.position, s = transform.localScale;
			return new Rect(p.x * Screen.width - s.x * Screen.width / 2 + pixelInset.x, p.y * Screen.height - s.y * Screen.height / 2 + pixelInset.y,
				s.x * Screen.width + pixelInset.width, s.y * Screen.height + pixelInset.height);
		}

		public bool HitTest(Vector3 screenPosition)
		{
			return GetScreenRect().Contains(screenPosition);
		}
	}
}
