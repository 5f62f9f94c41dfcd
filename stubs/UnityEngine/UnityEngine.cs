// A plain stand-in for the Unity engine, which no registry serves and which cannot run here: only
// the members that the game's scripts call, plus what a host needs to make objects and step frames
// (Engine). Nothing is drawn or heard: sounds and animations are printed, GUI controls are kept.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 down => new Vector3(0, -1, 0);
		public static Vector3 left => new Vector3(-1, 0, 0);
		public static Vector3 right => new Vector3(1, 0, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
		public static float Distance(Vector3 a, Vector3 b) => MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
		public override string ToString() => $"({x:0.###}, {y:0.###}, {z:0.###})";
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Quaternion
	{
		public static Quaternion identity => new Quaternion();
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
		public override string ToString() => $"({x}, {y}, {width}, {height})";
	}

	public class Object
	{
		public string name;

		/// <summary>Copies the original's object with its components and their field values.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = original as GameObject ?? ((Component)original).gameObject;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.components.Clear();
			foreach (var c in source.components)
			{
				var clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			copy.transform.position = position;
			return copy.transform;
		}

		/// <summary>The object leaves the scene at the end of the frame in which its time is up.</summary>
		public static void Destroy(Object obj, float t = 0f) => Engine.destroys[(GameObject)obj] = Time.FrameAfter(t);
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public Transform transform => GetComponent<Transform>();
		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}
		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		public static GameObject Find(string name) => Engine.scene.Find(g => g.name == name);
		public static GameObject FindGameObjectWithTag(string tag) => Engine.scene.Find(g => g.tag == tag);

		/// <summary>Calls the method on each script of the object: how a host delivers a contact or a tap.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var b in components.OfType<MonoBehaviour>().ToArray())
				Engine.Call(b, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public AudioSource audio => GetComponent<AudioSource>();
		public Animation animation => GetComponent<Animation>();
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Collider : Component { }

	public class Transform : Component
	{
		public Vector3 position;
		Vector3 angles;

		/// <summary>The yaw is kept in 0 to 360.</summary>
		public Vector3 eulerAngles
		{
			get => angles;
			set => angles = new Vector3(value.x, (value.y % 360 + 360) % 360, value.z);
		}
		public Vector3 localEulerAngles { get => eulerAngles; set => eulerAngles = value; }

		/// <summary>Moves in the object's own space, turned by its yaw.</summary>
		public void Translate(Vector3 v)
		{
			float a = angles.y * MathF.PI / 180, sin = MathF.Sin(a), cos = MathF.Cos(a);
			position = new Vector3(position.x + v.x * cos + v.z * sin, position.y + v.y, position.z - v.x * sin + v.z * cos);
		}

		public void LookAt(Transform target) => eulerAngles = new Vector3(0, MathF.Atan2(target.position.x - position.x, target.position.z - position.z) * 180 / MathF.PI, 0);
	}

	/// <summary>A perspective camera looking along +z with a 60 degree field of view.</summary>
	public class Camera : Component
	{
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float h = 2 * p.z * MathF.Tan(MathF.PI / 6), w = h * Screen.width / Screen.height;
			var o = transform.position;
			return new Vector3(o.x + (p.x / Screen.width - 0.5f) * w, o.y + (p.y / Screen.height - 0.5f) * h, o.z + p.z);
		}
	}

	public class AudioClip : Object { }
	public class Texture : Object { }
	public class GUIStyle { }

	public class AudioSource : Component
	{
		public bool isPlaying => false;
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Console.WriteLine($"Sound: {clip.name}");
	}

	public class Animation : Component
	{
		public void Play(string animation) => Console.WriteLine($"Animation: {animation}");
	}

	public class WaitForSeconds
	{
		public readonly float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)GetType().GetMethod(methodName, Engine.flags).Invoke(this, null));
		/// <summary>Runs at once up to the first yield, and goes on once its WaitForSeconds has passed.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
				Engine.coroutines.Add((this, routine, Time.FrameAfter((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}
	}

	public static class Time
	{
		internal static int frame;
		public static float deltaTime => 1f / 60;
		internal static int FrameAfter(float seconds) => frame + (int)MathF.Round(seconds / deltaTime);
	}

	public static class Screen
	{
		public static int width = 1080, height = 720;
	}

	public static class Mathf
	{
		public static float MoveTowardsAngle(float current, float target, float maxDelta)
		{
			float delta = ((target - current) % 360 + 540) % 360 - 180;
			return Math.Abs(delta) <= maxDelta ? target : current + Math.Sign(delta) * maxDelta;
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Application
	{
		public static int loadedLevel { get; private set; }
		public static bool quit;
		/// <summary>The host's builder of each level's objects, as its scene would hold them.</summary>
		public static Action<int> build;

		public static void LoadLevel(int index)
		{
			Engine.Clear();
			loadedLevel = index;
			build(index);
			Console.WriteLine($"Loaded level {index}");
		}

		public static void Quit()
		{
			quit = true;
			Console.WriteLine("Application quit");
		}
	}

	public static class GUI
	{
		public delegate void WindowFunction(int id);
		public record Control(string kind, Rect rect, string text);
		/// <summary>The controls of the last frame, for the host to show.</summary>
		public static readonly List<Control> controls = new List<Control>();
		/// <summary>A pending click, origin top-left, answered by a button in the next frame.</summary>
		public static Vector2? click;

		public static void Label(Rect position, string text, GUIStyle style) => controls.Add(new Control("Label", position, text));
		public static void Box(Rect position, string text, GUIStyle style) => controls.Add(new Control("Box", position, text));
		public static bool Button(Rect position, string text, GUIStyle style = null)
		{
			controls.Add(new Control("Button", position, text));
			if (click == null || !position.Contains(click.Value))
				return false;
			click = null;
			return true;
		}
	}

	public static class GUILayout
	{
		const float titleBar = 20, rowHeight = 40;
		static Rect row;

		public static Rect Window(int id, Rect clientRect, GUI.WindowFunction func, Texture image)
		{
			GUI.controls.Add(new GUI.Control("Window", clientRect, image?.name));
			row = new Rect(clientRect.x, clientRect.y + titleBar, clientRect.width, rowHeight);
			func(id);
			return clientRect;
		}

		public static bool Button(string text, GUIStyle style)
		{
			var r = row;
			row.y += rowHeight;
			return GUI.Button(r, text, style);
		}
	}

	/// <summary>The engine's frame loop, which a host steps.</summary>
	public static class Engine
	{
		internal const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		/// <summary>The live scene; a prefab is taken out of it, so that only Instantiate copies it.</summary>
		public static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly Dictionary<GameObject, int> destroys = new Dictionary<GameObject, int>();
		internal static readonly List<(MonoBehaviour owner, IEnumerator routine, int due)> coroutines = new List<(MonoBehaviour, IEnumerator, int)>();
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

		/// <summary>One frame: Awake and Start once, Update, the coroutines due, OnGUI, the destroys due.</summary>
		public static void Step()
		{
			foreach (var b in Behaviours())
				if (started.Add(b)) { Call(b, "Awake"); Call(b, "Start"); }
			foreach (var b in Behaviours())
				Call(b, "Update");
			foreach (var c in coroutines.ToArray())
				if (Time.frame >= c.due && coroutines.Remove(c))
					c.owner.StartCoroutine(c.routine);
			GUI.controls.Clear();
			foreach (var b in Behaviours())
				Call(b, "OnGUI");
			GUI.click = null;
			foreach (var d in destroys.Where(d => Time.frame >= d.Value).ToArray())
			{
				scene.Remove(d.Key);
				destroys.Remove(d.Key);
			}
			coroutines.RemoveAll(c => !scene.Contains(c.owner.gameObject));
			Time.frame++;
		}

		internal static void Clear()
		{
			scene.Clear();
			destroys.Clear();
			coroutines.Clear();
			started.Clear();
		}

		static IEnumerable<MonoBehaviour> Behaviours() => scene.ToArray().Where(scene.Contains).SelectMany(g => g.components.OfType<MonoBehaviour>().ToArray());

		internal static void Call(MonoBehaviour b, string method, object value = null) => b.GetType().GetMethod(method, flags)?.Invoke(b, value == null ? null : new[] { value });
	}
}
