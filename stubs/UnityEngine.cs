// Stand-in for UnityEngine, the library of the Unity engine, which does not run here and is not
// rebuilt. It holds only the members that src/ and the example call, doing their real work:
// components per object, lookup by name, vector maths. There is no renderer, sound or input
// device: the host (example/) sets the screen, the time, the platform and the keys that go down.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static implicit operator bool(Object exists) => exists != null;
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform => this.gameObject.transform;
		public GUIText guiText => this.GetComponent<GUIText>();
		public GUITexture guiTexture => this.GetComponent<GUITexture>();
		public Renderer renderer => this.GetComponent<Renderer>();
		public AudioSource audio => this.GetComponent<AudioSource>();

		public T GetComponent<T>() where T : Component => this.gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) => Console.WriteLine(message);
	}

	public class GameObject : Object
	{
		// The latest object made under a name is the one found by it.
		private static readonly Dictionary<string, GameObject> named = new Dictionary<string, GameObject>();
		private readonly List<Component> components = new List<Component>();
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			GameObject.named[name] = this;
			this.transform = this.AddComponent<Transform>();
		}

		public static GameObject Find(string name) => GameObject.named.GetValueOrDefault(name);

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			this.components.Add(component);
			return component;
		}

		public Component GetComponent(Type type) => this.components.Find(type.IsInstanceOfType);

		public T GetComponent<T>() where T : Component => (T) this.GetComponent(typeof (T));

		// Calls the method on each enabled behaviour that has it, as Unity sends Start, Update,
		// OnGUI and OnMouseDown.
		public void SendMessage(string methodName)
		{
			foreach (Component component in this.components)
			{
				MethodInfo method = component.GetType().GetMethod(methodName, Type.EmptyTypes);
				if (component is Behaviour behaviour && behaviour.enabled && method != null)
					method.Invoke(component, null);
			}
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
	}

	public class GUIText : Behaviour
	{
		public string text;
		public Vector2 pixelOffset;
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Material
	{
		private readonly Dictionary<string, float> floats = new Dictionary<string, float>();

		public void SetFloat(string name, float value) => this.floats[name] = value;

		public float GetFloat(string name) => this.floats.GetValueOrDefault(name);
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying;

		// No sound device: it only records that the clip plays.
		public void Play() => this.isPlaying = true;
	}

	public static class Screen
	{
		public static int width;
		public static int height;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1f;
	}

	public static class Random
	{
		private static readonly System.Random random = new System.Random();

		public static float Range(float min, float max) => min + (float) Random.random.NextDouble() * (max - min);

		// The upper bound is left out.
		public static int Range(int min, int max) => Random.random.Next(min, max);
	}

	public struct Vector2
	{
		public float x;
		public float y;

		public override string ToString() => $"({this.x:F2}, {this.y:F2})";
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

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Math.Clamp(t, 0f, 1f);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}

		// Two vectors within 1e-5 of each other count as equal.
		public static bool operator ==(Vector3 a, Vector3 b) => Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z)) < 1e-5;

		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);

		public override string ToString() => $"({this.x:F2}, {this.y:F2}, {this.z:F2})";
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public static Quaternion identity => new Quaternion { w = 1f };

		// Degrees about z, then x, then y: the order of System.Numerics' yaw, pitch and roll.
		public static Quaternion Euler(Vector3 euler) => Quaternion.From(System.Numerics.Quaternion.CreateFromYawPitchRoll(euler.y * MathF.PI / 180f, euler.x * MathF.PI / 180f, euler.z * MathF.PI / 180f));

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => Quaternion.From(System.Numerics.Quaternion.Slerp(a.ToNumerics(), b.ToNumerics(), Math.Clamp(t, 0f, 1f)));

		private static Quaternion From(System.Numerics.Quaternion q) => new Quaternion { x = q.X, y = q.Y, z = q.Z, w = q.W };

		private System.Numerics.Quaternion ToNumerics() => new System.Numerics.Quaternion(this.x, this.y, this.z, this.w);

		public override string ToString() => $"({this.x:F4}, {this.y:F4}, {this.z:F4}, {this.w:F4})";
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

		public override string ToString() => $"(x:{this.x:F2}, y:{this.y:F2}, width:{this.width:F2}, height:{this.height:F2})";
	}

	public static class GUI
	{
		// Stands in for the renderer: writes the text and its place to the console.
		public static void Label(Rect position, string text) => Console.WriteLine($"GUI.Label at {position.x}, {position.y}: {text}");
	}

	public enum RuntimePlatform
	{
		LinuxPlayer,
		Android
	}

	public static class Application
	{
		public static RuntimePlatform platform;

		public static event Action quitting;

		public static void Quit() => Application.quitting?.Invoke();
	}

	public enum KeyCode
	{
		Escape,
		Home,
		Menu
	}

	public static class Input
	{
		// The keys that the host says went down this frame.
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		public static bool GetKeyDown(KeyCode key) => Input.keysDown.Contains(key);
	}
}
