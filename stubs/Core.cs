// Stand-in for the Unity engine's value types and static services (not rebuilt): vectors, rects,
// colours, time, screen, mouse input, the log, scene loading and PlayerPrefs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero => new Vector2(0, 0);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
		public override string ToString() => $"({x}, {y})";
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 forward => new Vector3(0, 0, 1);
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Mathf.Clamp01(t);
		public override string ToString() => $"({x}, {y}, {z})";
	}

	public struct Quaternion
	{
		System.Numerics.Quaternion q;
		// Unity's order: about z, then x, then y.
		public static Quaternion Euler(float x, float y, float z) =>
			new Quaternion { q = System.Numerics.Quaternion.CreateFromYawPitchRoll(y * Mathf.Deg2Rad, x * Mathf.Deg2Rad, z * Mathf.Deg2Rad) };
		public static Vector3 operator *(Quaternion r, Vector3 v)
		{
			var p = System.Numerics.Vector3.Transform(new System.Numerics.Vector3(v.x, v.y, v.z), r.q);
			return new Vector3(p.X, p.Y, p.Z);
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
		public override string ToString() => $"(x:{x}, y:{y}, width:{width}, height:{height})";
	}

	public static class Mathf
	{
		public const float Deg2Rad = (float)(Math.PI / 180);
		public static float Clamp01(float t) => Math.Clamp(t, 0, 1);
		public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);
		public static float LerpAngle(float a, float b, float t)
		{
			float delta = ((b - a) % 360 + 540) % 360 - 180;
			return a + delta * Clamp01(t);
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		// The maximum is excluded.
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class Time
	{
		/// <summary>
		/// deltaTime stays at 0.02 seconds unless set, and time moves only as Engine.Frame ends
		/// each frame, where Unity measures both from the clock.
		/// </summary>
		public static float time, deltaTime = 0.02f, timeScale = 1;
	}

	public static class Screen
	{
		/// <summary>
		/// These are plain fields that the host sets, where Unity's Screen.width and height are
		/// read-only.
		/// </summary>
		public static int width = 1280, height = 720, sleepTimeout;
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		internal static bool down;
		/// <summary>
		/// Only button 0 reports a press, and only during the one frame Engine.Frame marks; other
		/// buttons always read false, unlike Unity.
		/// </summary>
		public static bool GetMouseButtonDown(int button) => down && button == 0;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Application
	{
		public static string loadedLevelName = "";
		// At the end of the frame the scene's objects go and the host's builder makes the new scene.
		public static void LoadLevel(string name)
		{
			if (Engine.scenes.ContainsKey(name)) Engine.loading = name;
			else Debug.Log("Level '" + name + "' couldn't be loaded");
		}
	}

	// Kept in a plain text file in the working directory, one key a line: name, type, value.
	public static class PlayerPrefs
	{
		public const string file = "playerprefs.txt";
		static Dictionary<string, (string type, string value)> Read()
		{
			var prefs = new Dictionary<string, (string, string)>();
			if (File.Exists(file))
				foreach (var parts in File.ReadAllLines(file).Select(line => line.Split(' ', 3)).Where(p => p.Length == 3))
					prefs[parts[0]] = (parts[1], parts[2]);
			return prefs;
		}
		static void Write(string key, string type, string value)
		{
			var prefs = Read();
			prefs[key] = (type, value);
			File.WriteAllLines(file, prefs.Select(p => p.Key + " " + p.Value.type + " " + p.Value.value));
		}
		public static bool HasKey(string key) => Read().ContainsKey(key);
		// A value keeps its type: a key set as a string reads as 0 here.
		public static int GetInt(string key) => Read().TryGetValue(key, out var v) && v.type == "int" ? int.Parse(v.value) : 0;
		public static string GetString(string key) => Read().TryGetValue(key, out var v) && v.type == "string" ? v.value : "";
		public static void SetInt(string key, int value) => Write(key, "int", value.ToString());
		public static void SetString(string key, string value) => Write(key, "string", value);
	}
}
