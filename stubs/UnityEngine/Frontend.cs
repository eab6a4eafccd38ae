// A stand-in for the Unity engine, not the engine: time, input, the printed screen, levels and the log.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>
		/// Fixed at 0.02 here; in Unity it is the time the last frame took.
		/// </summary>
		public static float deltaTime => 0.02f;
		public static float time => (float)Engine.now;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public enum KeyCode { X }

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	// Buttons, keys and axes by name, as the host sets them.
	public static class Input
	{
		private static readonly HashSet<string> held = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
		private static readonly HashSet<string> down = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
		private static readonly HashSet<string> up = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
		private static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static Vector3 mousePosition;

		public static bool GetButtonDown(string buttonName) => down.Contains(buttonName);
		public static bool GetButton(string buttonName) => held.Contains(buttonName);
		public static bool GetButtonUp(string buttonName) => up.Contains(buttonName);
		public static bool GetKeyDown(KeyCode key) => down.Contains(key.ToString());
		public static bool GetKey(string name) => held.Contains(name);
		/// <summary>
		/// Returns the set value at once, as GetAxisRaw does; Unity's GetAxis smooths keyboard and
		/// joystick input toward it.
		/// </summary>
		public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
		public static float GetAxisRaw(string axisName) => axes.GetValueOrDefault(axisName);

		public static void Set(string name, bool isDown)
		{
			if (isDown && held.Add(name)) down.Add(name);
			if (!isDown && held.Remove(name)) up.Add(name);
		}

		public static void SetAxis(string axisName, float value) => axes[axisName] = value;

		internal static void EndFrame()
		{
			down.Clear();
			up.Clear();
		}

		internal static void Reset()
		{
			held.Clear();
			EndFrame();
			axes.Clear();
			mousePosition = Vector3.zero;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280 by 720 here; Unity reports the actual screen or window size.
		/// </summary>
		public static int width => 1280;
		public static int height => 720;
	}

	public enum ScaleMode { StretchToFill }

	// Drawn items are printed by the frame; a button is true in the frame that the host clicks its text.
	public static class GUI
	{
		public static GUISkin skin;

		public static void Label(Rect position, string text, string style = null) => Engine.Draw(text == "" ? "<" + style + ">" : text);

		public static bool Button(Rect position, string text, string style = null)
		{
			Engine.Draw("[" + text + "]");
			if (Engine.click != text) return false;
			Engine.click = null;
			return true;
		}

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
			=> Engine.Draw(image.name + " " + position.width + "x" + position.height);
	}

	public static class Application
	{
		public static void LoadLevel(string name) => Engine.nextLevel = name;
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Print("log " + message);
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}
