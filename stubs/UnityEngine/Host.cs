// A stand-in for the engine's UnityEngine assembly, not the engine: what the engine's host gives the
// scripts (input, saves, scenes, screen, time, maths, the ground, drawing). The host sets the input and
// the time; the rest keeps what the scripts asked for, so the host can read it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode
	{
		Escape,
		M,
		Q
	}

	public static class Input
	{
		public static readonly HashSet<string> keys = new HashSet<string>();
		public static readonly HashSet<string> keysDown = new HashSet<string>();
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static readonly HashSet<string> buttons = new HashSet<string>();
		public static bool GetKey(string name)
		{
			return keys.Contains(name) || keysDown.Contains(name);
		}
		public static bool GetKey(KeyCode key)
		{
			return GetKey(key.ToString().ToLowerInvariant());
		}
		public static bool GetKeyDown(string name)
		{
			return keysDown.Contains(name);
		}
		public static bool GetKeyDown(KeyCode key)
		{
			return GetKeyDown(key.ToString().ToLowerInvariant());
		}
		public static float GetAxis(string axisName)
		{
			float value;
			return axes.TryGetValue(axisName, out value) ? value : 0F;
		}
		public static bool GetButton(string buttonName)
		{
			return buttons.Contains(buttonName);
		}
	}

	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key, int defaultValue = 0)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : defaultValue;
		}
		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}
		public static void DeleteAll()
		{
			ints.Clear();
		}
	}

	public static class Application
	{
		public static int loadedLevel = -1;
		public static string loadedLevelName;
		public static bool quitting;
		public static void LoadLevel(int index)
		{
			loadedLevel = index;
			loadedLevelName = null;
		}
		public static void LoadLevel(string name)
		{
			loadedLevel = -1;
			loadedLevelName = name;
		}
		public static void Quit()
		{
			quitting = true;
		}
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
		public static bool fullScreen;
		public static bool showCursor = true;
		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
			fullScreen = fullscreen;
		}
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Mathf
	{
		/// <summary>
		/// A value halfway between two whole numbers goes to the even one.
		/// </summary>
		public static float Round(float f)
		{
			return (float)Math.Round(f, MidpointRounding.ToEven);
		}
		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * Math.Clamp(t, 0F, 1F);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Physics
	{
		/// <summary>
		/// The world is flat ground at y = 0: a ray going down hits it where it reaches it within
		/// maxDistance.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			if (!(direction.y < 0) || origin.y < 0)
			{
				return false;
			}
			Vector3 unit = direction * (1F / direction.magnitude);
			float distance = origin.y / -unit.y;
			if (distance > maxDistance)
			{
				return false;
			}
			hitInfo.point = origin + unit * distance;
			return true;
		}
	}

	public static class GUI
	{
		/// <summary>
		/// Each texture drawn, with where and at what angle, since the host last cleared it.
		/// </summary>
		public static readonly List<(Texture2D image, Rect position, float angle)> drawn = new List<(Texture2D, Rect, float)>();
		public static void DrawTexture(Rect position, Texture2D image)
		{
			drawn.Add((image, position, GUIUtility.angle));
		}
	}

	public static class GUIUtility
	{
		public static float angle;
		public static Vector2 pivot;
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
			GUIUtility.angle += angle;
			pivot = pivotPoint;
		}
	}

	public class WaitForSeconds
	{
		public readonly float seconds;
		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
