// The engine's part at run time: runs frames, lets two seconds pass after every scene load, and
// turns each command-line step into a frame's input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Steps
{
	static int settle;

	public static void Load(string scene)
	{
		Application.LoadLevel(scene);
		Frame();
		Settle();
	}

	public static void Frame()
	{
		int loads = Engine.loads;
		Engine.Frame();
		if (Engine.loads == loads) return;
		Console.WriteLine("== scene " + Application.loadedLevelName + " loaded");
		settle = 120;
	}

	static void Frames(float seconds)
	{
		for (int i = 0; i < Math.Round(seconds * 60); i++) Frame();
	}

	static void Settle()
	{
		while (settle > 0) {
			settle--;
			Frame();
		}
	}

	static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	/// <summary>Where NAME shows on screen: its GUITexture's rect, or its box seen through Main Camera.</summary>
	public static Vector2 Where(string name)
	{
		GameObject o = GameObject.Find(name);
		if (o == null) throw new ArgumentException(name + " isn't in the scene");
		if (o.guiTexture != null) return o.guiTexture.GetScreenRect().center;
		return Camera.main.WorldToScreenPoint(o.transform.position);
	}

	static void Touch(Vector2 position, TouchPhase phase)
	{
		Input.touches = new[] { new Touch { position = position, phase = phase } };
		Frame();
	}

	public static void Run(string step)
	{
		string[] parts = step.Split(':');
		try {
			switch (parts[0]) {
				case "click":
					Input.mousePosition = Where(parts[1]);
					Input.mouseHeld = true;
					Frame();
					Input.mouseHeld = false;
					Frame();
					break;
				case "touch":
					Vector2 place = Where(parts[1]);
					Touch(place, TouchPhase.Began);
					Touch(place, TouchPhase.Ended);
					break;
				case "hold":
					Input.mouseHeld = true;
					Frames(Number(parts[1]));
					Input.mouseHeld = false;
					break;
				case "axis":
					Input.axes["Horizontal"] = Number(parts[1]);
					Frames(Number(parts[2]));
					Input.axes.Clear();
					break;
				case "drag":
					float[] p = parts[1].Split(',').Select(Number).ToArray();
					for (int i = 0; i <= 10; i++)
						Touch(new Vector2(p[0] + (p[2] - p[0]) * i / 10, p[1] + (p[3] - p[1]) * i / 10), i == 0 ? TouchPhase.Began : TouchPhase.Moved);
					Touch(new Vector2(p[2], p[3]), TouchPhase.Ended);
					break;
				case "jump":
					Input.buttons.Add("Jump");
					Frame();
					Input.buttons.Clear();
					break;
				case "wait":
					Frames(Number(parts[1]));
					break;
				default:
					throw new FormatException();
			}
		} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) {
			throw new ArgumentException("can't read the step " + step);
		} finally {
			Input.touches = new Touch[0];
		}
		Settle();
	}

	public static void Report()
	{
		Console.WriteLine("scene: " + Application.loadedLevelName);
		foreach (string drawn in GUI.drawn) Console.WriteLine("drawn: " + drawn);
		foreach (GameObject o in Engine.objects)
			Console.WriteLine("object " + o.name + (o.activeSelf ? " active" : " inactive") + " at " + o.transform.position);
	}
}
