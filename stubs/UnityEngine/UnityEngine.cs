// Stand-in for the Unity engine: the members that the scripts in src/ call, under Unity's names, over
// the plain frame loop in Engine.cs. No renderer, audio or real physics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// Taken out of the scene at the end of the frame.
		public static void Destroy(Object obj) => Engine.destroyed.Add(obj);
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add(this);
		}

		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		/// <summary>
		/// An undefined tag gives an empty array here, unlike Unity, which throws; inactive objects
		/// are left out, as in Unity.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) =>
			Engine.objects.Where(o => o.activeSelf && o.tag == tag).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
	}

	public class Transform : Component
	{
		public Vector3 position;
		/// <summary>
		/// forward is a plain field that tests set directly; in Unity it is a property that follows
		/// the rotation.
		/// </summary>
		public Vector3 forward = new Vector3(0, 0, 1);
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;

		/// <summary>
		/// Returns nothing here, unlike Unity, which returns a Coroutine; the body runs at once to
		/// its first yield, as in Unity.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) => Engine.Step(new Engine.Routine { owner = this, body = routine });
	}

	// A sphere around its object's position; a zone when isTrigger.
	public class Collider : Component
	{
		public float radius = 0.5f;
		public bool isTrigger;
	}

	public struct RaycastHit
	{
		public Transform transform { get; internal set; }
	}

	public static class Physics
	{
		// The nearest active collider that the ray meets within maxDistance; one that holds the origin is left out.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default;
			foreach (var collider in Engine.Active<Collider>())
			{
				var to = collider.transform.position - origin;
				float along = Vector3.Dot(to, direction) / direction.magnitude, square = Vector3.Dot(to, to);
				float radius2 = collider.radius * collider.radius, miss2 = square - along * along;
				if (square <= radius2 || along < 0 || miss2 > radius2)
					continue;
				float distance = along - (float)Math.Sqrt(radius2 - miss2);
				if (distance <= maxDistance)
				{
					maxDistance = distance;
					hitInfo.transform = collider.transform;
				}
			}
			return hitInfo.transform != null;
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

		public float magnitude => (float)Math.Sqrt(Dot(this, this));

		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

		public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
	}

	public enum KeyCode { Escape = 27 }

	public static class Input
	{
		public static bool GetButton(string buttonName) => Engine.held.Contains(buttonName);

		public static bool GetKeyDown(KeyCode key) => Engine.down.Contains(key);
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public static class GUI
	{
		public static Color color = new Color(1, 1, 1, 1);

		// True, once, for the first button that holds the point the host clicked.
		public static bool Button(Rect position, string text)
		{
			Engine.Draw("Button", position, text);
			var click = Engine.click;
			if (click == null || click.Value.x < position.x || click.Value.x > position.x + position.width
				|| click.Value.y < position.y || click.Value.y > position.y + position.height)
				return false;
			Engine.click = null;
			return true;
		}

		/// <summary>
		/// The style is ignored here, as in Box below; Unity lays out and draws the text with it.
		/// </summary>
		public static void Label(Rect position, string text, GUIStyle style) => Engine.Draw("Label", position, text);

		public static void Box(Rect position, string text, GUIStyle style) => Engine.Draw("Box", position, text);

		public static void DrawTexture(Rect position, Texture image) => Engine.Draw("Texture", position, image?.name);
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
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public class GUIStyle { }

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class AudioClip : Object { }

	public class AudioSource
	{
		// No audio device: the clip's name is noted for the host.
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Engine.Sounds.Add(clip.name);
	}

	public static class Screen
	{
		public static int width = 1600, height = 900;
		public static bool showCursor, lockCursor;
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Held in memory for the process only; Unity saves the values so they outlast a run.
		/// </summary>
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) => ints.GetValueOrDefault(key);

		public static void SetInt(string key, int value) => ints[key] = value;

		public static void DeleteAll() => ints.Clear();
	}

	public static class Application
	{
		public static void LoadLevel(int index) => Engine.Load(index);

		public static void LoadLevel(string name) => Engine.Load(name);

		public static void Quit() => Engine.QuitAsked = true;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public class HideInInspector : Attribute { }
}
