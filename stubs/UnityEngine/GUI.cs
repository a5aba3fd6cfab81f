// Stand-in for the Unity engine's immediate-mode GUI (Unity can't run here): nothing is drawn;
// what the last OnGUI pass asked for is kept in GUI.drawn for the example to print.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		public static Matrix4x4 matrix;
		public static Color contentColor = Color.white;
		public static List<string> drawn = new List<string>();

		public static void Label(Rect position, string text, GUIStyle style) { drawn.Add("label " + text + " at " + position); }

		public static void DrawTexture(Rect position, Texture image) { drawn.Add("texture " + image?.name + " at " + position + " turned " + matrix.angle); }
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivot) { GUI.matrix.angle += angle; }
	}
}
