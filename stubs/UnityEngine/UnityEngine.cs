// Stand-in for the Unity engine and for the Android Java side (activity, ad banners, tracker):
// it only carries and prints what the scripts hand it.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Object {
		public string name;
		public bool destroyed, dontDestroyOnLoad;
		/// <summary>
		/// Only sets a flag that callers read, whereas Unity removes the object after the current
		/// frame and has no such field.
		/// </summary>
		public static void Destroy(Object obj) { obj.destroyed = true; }
		public static void DontDestroyOnLoad(Object target) { target.dontDestroyOnLoad = true; }
	}

	public class GameObject : Object {
		List<Component> components = new List<Component>();
		public GameObject(string name) { this.name = name; }
		// Adds the component and calls its Awake, as the engine does.
		public T AddComponent<T>() where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add(component);
			// GetMethod with a name alone finds only a public Awake, whereas Unity also calls a
			// private one.
			typeof(T).GetMethod("Awake")?.Invoke(component, null);
			return component;
		}
		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public AudioSource audio => gameObject.GetComponent<AudioSource>();
	}

	public class MonoBehaviour : Component {}

	public class AudioSource : Component {
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; Console.WriteLine(gameObject.name + ": Play"); }
		public void Stop() { isPlaying = false; Console.WriteLine(gameObject.name + ": Stop"); }
	}

	public static class Screen {
		/// <summary>
		/// Settable here so callers can pick the width, whereas Unity's Screen.width is read-only.
		/// </summary>
		public static int width { get; set; } = 800;
	}

	public static class Time {
		static Stopwatch clock = Stopwatch.StartNew();
		public static float realtimeSinceStartup => (float)clock.Elapsed.TotalSeconds;
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white => new Color(1, 1, 1, 1);
		public static Color black => new Color(0, 0, 0, 1);
		public override string ToString() {
			return Equals(black) ? "black" : Equals(white) ? "white" : $"RGBA({r}, {g}, {b}, {a})";
		}
	}

	public class Font : Object {}

	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public class GUIStyleState {
		public Color textColor;
	}

	public class GUIStyle {
		public Font font;
		public GUIStyleState normal = new GUIStyleState();
		public TextAnchor alignment;
		public bool wordWrap;
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 one => new Vector3(1, 1, 1);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
	}

	public struct Quaternion {
		public static Quaternion identity => new Quaternion();
	}

	// Translation and scale only: the scripts pass no rotation.
	public struct Matrix4x4 {
		Vector3 position, scale;
		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) => new Matrix4x4 { position = pos, scale = s };
		internal Rect Map(Rect r) => new Rect(position.x + r.x * scale.x, position.y + r.y * scale.y, r.width * scale.x, r.height * scale.y);
		internal float Scale => scale.x;
	}

	public static class GUI {
		public static Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, Vector3.one);
		// Prints the label as it lands on the screen.
		public static void Label(Rect position, string text, GUIStyle style) {
			var r = matrix.Map(position);
			Console.WriteLine(FormattableString.Invariant($"GUI.Label \"{text}\" at ({r.x}, {r.y}, {r.width}, {r.height}) scale {matrix.Scale} {style.normal.textColor} {style.alignment} font {style.font?.name}"));
		}
	}

	public static class Resources {
		// The asset under Resources beside the program, or null.
		public static Object Load(string path) {
			var dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			var name = Path.GetFileName(path);
			// Any file of that name gives a Font, whatever its kind, whereas Unity loads the asset
			// as its own type.
			return Directory.Exists(dir) && Directory.GetFiles(dir, name + ".*").Length > 0 ? new Font { name = name } : null;
		}
	}

	public static class AndroidJNI {
		/// <summary>
		/// Always returns 0 and attaches nothing.
		/// </summary>
		public static int AttachCurrentThread() { Console.WriteLine("AndroidJNI.AttachCurrentThread()"); return 0; }
	}

	public class AndroidJavaObject {
		internal string className;
		internal AndroidJavaObject() {}
		public AndroidJavaObject(string className, params object[] args) {
			this.className = className;
			Console.WriteLine("new " + className + "(" + Join(args) + ")");
		}
		public void Call(string methodName, params object[] args) {
			Console.WriteLine(className + "." + methodName + "(" + Join(args) + ")");
		}
		public override string ToString() => className;
		static string Join(object[] args) => string.Join(", ", args.Select(a => a is string ? "\"" + a + "\"" : a));
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass(string className) { this.className = className; }
		// Stands for the static field (the current activity).
		public FieldType GetStatic<FieldType>(string fieldName) {
			// Returns a new placeholder named after the class and field rather than reading the
			// Java field.
			return (FieldType)(object)new AndroidJavaObject { className = className + "." + fieldName };
		}
	}
}
