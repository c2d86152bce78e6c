// Stand-in for the Unity engine, which is not rebuilt here: only the members that the scripts, the
// example and the tests call. Engine runs the frames; the host (example/) builds the scenes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		LinuxPlayer,
		Android,
		IPhonePlayer
	}

	public enum iPhoneTouchPhase
	{
		Began,
		Moved
	}

	public struct Vector2
	{
		public float x;

		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString()
		{
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public struct Rect
	{
		public float x;

		public float y;

		public float width;

		public float height;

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

		public override string ToString()
		{
			return "(" + x + ", " + y + ", " + width + ", " + height + ")";
		}
	}

	public struct Color
	{
		public float a;
	}

	public struct iPhoneTouch
	{
		public Vector2 position;

		public iPhoneTouchPhase phase;
	}

	public class Object
	{
		public string name;

		/// <summary>
		/// Takes a GameObject out of the scene.
		/// </summary>
		public static void Destroy(Object obj)
		{
			Engine.scene.Remove(obj as GameObject);
		}
	}

	public class Texture2D : Object
	{
	}

	public class GameObject : Object
	{
		public bool active = true;

		public List<Component> components = new List<Component>();

		public Transform transform;

		/// <summary>
		/// A new object joins the loaded scene.
		/// </summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public static GameObject Find(string name)
		{
			return Engine.scene.Find(o => o.name == name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public GUIText guiText
		{
			get { return gameObject.GetComponent<GUIText>(); }
		}

		public GUITexture guiTexture
		{
			get { return gameObject.GetComponent<GUITexture>(); }
		}
	}

	public class Transform : Component
	{
		public Vector3 position;

		public Vector3 localScale = new Vector3(1f, 1f, 1f);
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
	}

	public class GUIText : Component
	{
		public string text;
	}

	public class GUITexture : Component
	{
		public Color color;

		public Texture2D texture;

		public Rect pixelInset;
	}

	/// <summary>
	/// The engine's loop: the loaded scene, and one frame of its behaviours.
	/// </summary>
	public static class Engine
	{
		public static List<GameObject> scene = new List<GameObject>();

		public static string levelAsked;

		/// <summary>
		/// Start once for each new behaviour, then Update, then OnGUI, on live, active objects; the
		/// input set for the frame is then cleared.
		/// </summary>
		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			GUI.drawn.Clear();
			foreach (MonoBehaviour behaviour in Live().Where(b => !b.started))
			{
				behaviour.started = true;
				Call(behaviour, "Start");
			}
			Send("Update");
			Send("OnGUI");
			Input.click = null;
			iPhoneInput.touches = new iPhoneTouch[0];
		}

		/// <summary>
		/// Calls the named method on every live behaviour that has it.
		/// </summary>
		public static void Send(string message)
		{
			foreach (MonoBehaviour behaviour in Live())
			{
				Call(behaviour, message);
			}
		}

		static IEnumerable<MonoBehaviour> Live()
		{
			return scene.ToArray().Where(o => scene.Contains(o) && o.active).SelectMany(o => o.components.OfType<MonoBehaviour>().ToArray());
		}

		static void Call(MonoBehaviour behaviour, string message)
		{
			behaviour.GetType().GetMethod(message, Type.EmptyTypes)?.Invoke(behaviour, null);
		}
	}

	public static class PlayerPrefs
	{
		const string file = "playerprefs.txt";

		public static int GetInt(string key)
		{
			int value;
			Read().TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> values = Read();
			values[key] = value;
			File.WriteAllLines(file, values.Select(pair => pair.Key + "=" + pair.Value));
		}

		static Dictionary<string, int> Read()
		{
			Dictionary<string, int> values = new Dictionary<string, int>();
			foreach (string line in File.Exists(file) ? File.ReadAllLines(file) : new string[0])
			{
				string[] pair = line.Split('=', 2);
				values[pair[0]] = int.Parse(pair[1]);
			}
			return values;
		}
	}

	public static class GUI
	{
		/// <summary>
		/// What the frame's labels and buttons drew: kind, rect and text.
		/// </summary>
		public static List<string> drawn = new List<string>();

		public static bool Button(Rect position, string text)
		{
			drawn.Add("button " + position + " " + text);
			return Input.click.HasValue && position.Contains(Input.click.Value);
		}

		public static void Label(Rect position, string text)
		{
			drawn.Add("label " + position + " " + text);
		}
	}

	public static class Application
	{
		public static RuntimePlatform platform;

		/// <summary>
		/// Records the level asked for; the host loads it after the frame.
		/// </summary>
		public static void LoadLevel(string name)
		{
			Engine.levelAsked = name;
		}
	}

	public static class Input
	{
		/// <summary>
		/// This frame's left click, a GUI point with its origin top left.
		/// </summary>
		public static Vector2? click;

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && click.HasValue;
		}
	}

	public static class iPhoneInput
	{
		/// <summary>
		/// This frame's touches, screen points with their origin bottom left.
		/// </summary>
		public static iPhoneTouch[] touches = new iPhoneTouch[0];

		public static int touchCount
		{
			get { return touches.Length; }
		}

		public static iPhoneTouch GetTouch(int index)
		{
			return touches[index];
		}
	}

	public static class Screen
	{
		public static int width = 480;

		public static int height = 320;

		public static bool autorotateToPortrait = true;

		public static bool autorotateToPortraitUpsideDown = true;

		public static bool autorotateToLandscapeRight = true;

		public static bool autorotateToLandscapeLeft = true;
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Mathf
	{
		public static float Abs(float f)
		{
			return Math.Abs(f);
		}
	}
}
