// Stand-in for the Unity engine's value types, components and static services: only the members
// that the scripts in src/ call. Input, Screen and Time are set from outside, by the host.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }

		/// <summary>
		/// Prints up to two decimals with no trailing zeros, e.g. (2, 1, 0). Unity prints one fixed
		/// decimal, (2.0, 1.0, 0.0).
		/// </summary>
		public override string ToString()
		{
			return string.Format("({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max)
		{
			return value < min ? min : value > max ? max : value;
		}

		public static float Clamp01(float value)
		{
			return Clamp(value, 0, 1);
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>
		/// The upper bound is left out.
		/// </summary>
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	/// <summary>
	/// The texture's place on screen is its transform's position in viewport units (0..1).
	/// </summary>
	public class GUITexture : Component
	{
		public Rect pixelInset;
		public float alpha = 0.5f;

		public Rect GetScreenRect()
		{
			Vector3 position = transform.position;
			return new Rect(position.x * Screen.width + pixelInset.x, position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class GUIText : Component
	{
		public string text = "";
		public int fontSize;
	}

	public class Texture : Object
	{
	}

	public class Light : Component
	{
	}

	public class Camera : Component
	{
	}

	public class Material : Object
	{
		public readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		public readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();

		public void SetTexture(string propertyName, Texture texture) { textures[propertyName] = texture; }
		public void SetFloat(string propertyName, float value) { floats[propertyName] = value; }
		public float GetFloat(string propertyName) { return floats.TryGetValue(propertyName, out float value) ? value : 0; }
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Rigidbody : Component
	{
		public bool freezeRotation;
	}

	/// <summary>
	/// Holds only these keys, numbered from 0. Unity's KeyCode has many more keys and other numeric
	/// values, so only the names match.
	/// </summary>
	public enum KeyCode
	{
		Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, B, C, E, I, J, K, L, M, N, Q, V, X, Z,
		UpArrow, DownArrow, RightArrow, LeftArrow
	}

	/// <summary>
	/// This frame's input, set by the host before each frame.
	/// </summary>
	public static class Input
	{
		public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		public static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static bool mouseDown;
		public static Vector3 mousePosition;

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return pressed.Contains(key); }
		/// <summary>
		/// Only button 0 can read true in this stub; Unity also reports buttons 1 and 2.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float value) ? value : 0; }
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Screen
	{
		public static int width, height;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	/// <summary>
	/// Saved-game values, kept for the run.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		static readonly Dictionary<string, string> strings = new Dictionary<string, string>();

		public static int GetInt(string key) { return ints.TryGetValue(key, out int value) ? value : 0; }
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static string GetString(string key) { return strings.TryGetValue(key, out string value) ? value : ""; }
		public static void SetString(string key, string value) { strings[key] = value; }

		public static void DeleteAll()
		{
			ints.Clear();
			strings.Clear();
		}
	}

	public static class Application
	{
		/// <summary>
		/// The scene asked for this frame, by name or build index; the host loads it at the end of
		/// the frame.
		/// </summary>
		public static object requestedLevel;

		public static void LoadLevel(string name) { requestedLevel = name; }
		public static void LoadLevel(int index) { requestedLevel = index; }
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}
}
