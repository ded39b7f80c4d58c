// Stand-in for the Unity engine, the host's side: the scene, the frame loop that calls the scripts,
// and what the scripts drew, loaded, played or quit, for the host to read.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public record Drawing(string Kind, Rect Rect, string Text, Color Color);

	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Object> destroyed = new List<Object>();
		internal static List<Routine> routines = new List<Routine>();
		internal static HashSet<string> held = new HashSet<string>();
		internal static HashSet<KeyCode> down = new HashSet<KeyCode>(), pressed = new HashSet<KeyCode>();
		internal static (float x, float y)? click;
		static HashSet<(Collider, Collider)> overlaps = new HashSet<(Collider, Collider)>();
		static bool ending;
		static int frame;

		// What the last frame's GUI calls drew, in order.
		public static List<Drawing> Drawn { get; private set; } = new List<Drawing>();
		// The level, name or index, that a script asked the engine to load.
		public static object Loaded { get; private set; }
		public static bool QuitAsked { get; internal set; }
		public static List<string> Sounds { get; } = new List<string>();

		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float due;
			public int frame;
		}

		public static void NewScene()
		{
			objects.Clear();
			destroyed.Clear();
			routines.Clear();
			overlaps.Clear();
			held.Clear();
			pressed.Clear();
			Drawn.Clear();
			Sounds.Clear();
			click = null;
			Loaded = null;
			QuitAsked = false;
		}

		public static void Hold(string button) => held.Add(button);

		public static void Release(string button) => held.Remove(button);

		// GetKeyDown reports the key during the next frame only.
		public static void Press(KeyCode key) => pressed.Add(key);

		// Clicks the middle of the button with this text that the last frame drew.
		public static void Click(string text)
		{
			var rect = Drawn.First(d => d.Kind == "Button" && d.Text == text).Rect;
			click = (rect.x + rect.width / 2, rect.y + rect.height / 2);
		}

		public static void Frame(float seconds)
		{
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			(down, pressed) = (pressed, down);
			pressed.Clear();
			foreach (var behaviour in Active<MonoBehaviour>().Where(b => !b.awoken))
			{
				behaviour.awoken = true;
				Send(behaviour, "Awake");
			}
			foreach (var behaviour in Active<MonoBehaviour>().Where(b => !b.started))
			{
				behaviour.started = true;
				Send(behaviour, "Start");
			}
			var colliders = Active<Collider>();
			var now = new HashSet<(Collider, Collider)>();
			foreach (var zone in colliders.Where(c => c.isTrigger))
				foreach (var other in colliders.Where(c => c != zone
					&& (c.transform.position - zone.transform.position).magnitude < c.radius + zone.radius))
				{
					now.Add((zone, other));
					foreach (var behaviour in zone.gameObject.components.OfType<MonoBehaviour>().ToList())
					{
						if (!overlaps.Contains((zone, other)))
							Send(behaviour, "OnTriggerEnter", other);
						Send(behaviour, "OnTriggerStay", other);
					}
				}
			overlaps = now;
			foreach (var behaviour in Active<MonoBehaviour>())
				Send(behaviour, "Update");
			foreach (var routine in routines.Where(r => r.frame < frame && r.due <= Time.time).ToList())
				Step(routine);
			// As in Unity, a click gets a GUI pass of its own before the pass that draws the frame.
			for (int pass = click == null ? 1 : 0; pass < 2; pass++)
			{
				Drawn = new List<Drawing>();
				foreach (var behaviour in Active<MonoBehaviour>())
					Send(behaviour, "OnGUI");
				click = null;
			}
			objects.RemoveAll(destroyed.Contains);
			routines.RemoveAll(r => destroyed.Contains(r.owner.gameObject));
			destroyed.Clear();
			if (ending)
			{
				objects.Clear();
				routines.Clear();
				overlaps.Clear();
				ending = false;
			}
		}

		internal static List<T> Active<T>() =>
			objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<T>()).ToList();

		// Runs a coroutine up to its next yield and keeps it until that yield is due.
		internal static void Step(Routine routine)
		{
			routines.Remove(routine);
			if (!routine.body.MoveNext())
				return;
			routine.due = Time.time + ((routine.body.Current as WaitForSeconds)?.seconds ?? 0);
			routine.frame = frame;
			routines.Add(routine);
		}

		internal static void Draw(string kind, Rect rect, string text) => Drawn.Add(new Drawing(kind, rect, text, GUI.color));

		internal static void Load(object level)
		{
			Loaded = level;
			ending = true;
		}

		static void Send(MonoBehaviour behaviour, string message, params object[] args)
		{
			if (behaviour.gameObject.activeSelf)
				behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}
}
