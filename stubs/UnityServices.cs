// Stand-in for the Unity engine (namespace UnityEngine), part two: values, the platform (an Android
// phone with a 480x800 portrait screen, one orthographic camera of size 4), input that the host
// sets, PlayerPrefs kept in a plain file, Resources giving blank placeholders, and the Android
// bridge, which prints each native call since there is no Android here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static float Distance(Vector3 a, Vector3 b) { Vector3 d = a - b; return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", x, y, z); }
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00}, {3:0.00})", r, g, b, a); }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }
	}

	public struct Bounds {
		public Vector3 center, size;
		public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
		public Vector3 min { get { return center - size * 0.5f; } }
		public Vector3 max { get { return center + size * 0.5f; } }
	}

	public static class Random {
		static readonly System.Random random = new System.Random();
		/// <summary>
		/// NextDouble is below 1, so max itself is never returned, unlike Unity's float Range,
		/// which includes max.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
	}

	public static class Mathf {
		public static float Max(float a, float b) { return Math.Max(a, b); }
	}

	public static class Time {
		/// <summary>
		/// A fixed step, unlike Unity, where deltaTime is the measured length of the last frame.
		/// </summary>
		public static float deltaTime { get { return 1f / 60f; } }
		public static float time { get { return Engine.frame / 60f; } }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine("[log] " + message); }
		public static void LogError(object message) { Console.WriteLine("[error] " + message); }
	}

	public enum RuntimePlatform { Android }
	public enum KeyCode { Escape }

	public static class Application {
		public static string loadedLevelName = "";
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

		// Takes effect at the end of the frame.
		public static void LoadLevel(int index) { Engine.pendingLevel = index; }
		public static void OpenURL(string url) { Console.WriteLine("[url] " + url); }
		public static void Quit() {
			Console.WriteLine("[quit]");
			Engine.quit = true;
		}
	}

	// The host sets the pointer and the buttons for each frame.
	public static class Input {
		public static Vector3 mousePosition;
		public static bool buttonDown, button, buttonUp, escapeDown, escape;

		public static bool GetMouseButtonDown(int index) { return index == 0 && buttonDown; }
		public static bool GetMouseButton(int index) { return index == 0 && button; }
		public static bool GetMouseButtonUp(int index) { return index == 0 && buttonUp; }
		public static bool GetKey(KeyCode key) { return key == KeyCode.Escape && escape; }
		public static bool GetKeyDown(KeyCode key) { return key == KeyCode.Escape && escapeDown; }
	}

	public static class Screen {
		public static int width { get { return 480; } }
		public static int height { get { return 800; } }
	}

	// The one camera: orthographic, size 4, looking at the origin from z -10.
	public class Camera {
		public static readonly Camera main = new Camera();
		public float orthographicSize = 4;
		float PixelsPerUnit { get { return Screen.height / (2 * orthographicSize); } }

		public Vector3 WorldToScreenPoint(Vector3 point) {
			return new Vector3(point.x * PixelsPerUnit + Screen.width / 2f, point.y * PixelsPerUnit + Screen.height / 2f, point.z + 10);
		}

		public Vector3 ScreenToWorldPoint(Vector3 point) {
			return new Vector3((point.x - Screen.width / 2f) / PixelsPerUnit, (point.y - Screen.height / 2f) / PixelsPerUnit, point.z - 10);
		}
	}

	// Kept in a plain file of key<TAB>value lines, so that they last from run to run.
	public static class PlayerPrefs {
		public static string path = "playerprefs.txt";
		static Dictionary<string, string> data;

		static Dictionary<string, string> Data {
			get {
				if (data == null) {
					data = new Dictionary<string, string>();
					if (File.Exists(path))
						foreach (string line in File.ReadAllLines(path)) {
							string[] pair = line.Split('\t');
							data[pair[0]] = pair[1];
						}
				}
				return data;
			}
		}

		public static bool HasKey(string key) { return Data.ContainsKey(key); }
		public static int GetInt(string key, int defaultValue) { return HasKey(key) ? int.Parse(Data[key]) : defaultValue; }
		public static void SetInt(string key, int value) { SetString(key, value.ToString(CultureInfo.InvariantCulture)); }

		/// <summary>
		/// Every set rewrites the whole file at once, unlike Unity, which writes PlayerPrefs to
		/// disk on Save or when the application quits.
		/// </summary>
		public static void SetString(string key, string value) {
			Data[key] = value;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in Data) lines.Add(pair.Key + "\t" + pair.Value);
			File.WriteAllLines(path, lines);
		}

		public static void DeleteAll() {
			data = new Dictionary<string, string>();
			File.Delete(path);
		}
	}

	// Each path gives one blank placeholder asset of the type asked for.
	public static class Resources {
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		/// <summary>
		/// Never returns null, unlike Unity, which gives null when no asset is at that path.
		/// </summary>
		public static Object Load(string path, Type systemTypeInstance) {
			Object asset;
			if (!loaded.TryGetValue(path, out asset)) {
				asset = (Object)Activator.CreateInstance(systemTypeInstance);
				asset.name = path;
				loaded[path] = asset;
			}
			return asset;
		}
	}

	public class WWW {
		public static string EscapeURL(string s) { return System.Net.WebUtility.UrlEncode(s); }
	}

	public class AndroidJavaObject {
		protected readonly string className;

		public AndroidJavaObject(string className) { this.className = className; }

		public void Call(string methodName, params object[] args) {
			Console.WriteLine("[android] " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass(string className) : base(className) { }

		/// <summary>
		/// The static method's result is never fetched: the call is printed and a new
		/// AndroidJavaObject named after the class is returned. Unity instead returns what the Java
		/// method gives.
		/// </summary>
		public T CallStatic<T>(string methodName) {
			Call(methodName);
			return (T)(object)new AndroidJavaObject(className);
		}

		public T GetStatic<T>(string fieldName) { return (T)(object)new AndroidJavaObject(className + "." + fieldName); }
	}
}
