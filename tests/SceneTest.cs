using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// The engine's state is one per process, as in Unity: the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on a fresh scene with nothing saved, and builds its scene as the example does.
public abstract class SceneTest
{
	protected SceneTest()
	{
		PlayerPrefs.DeleteAll();
		Engine.NewScene();
		Time.timeScale = 1;
	}

	protected static Texture2D Blank(string name) => new Texture2D { name = name };

	protected static dynamic Add(GameObject gameObject, Type script) =>
		typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(script).Invoke(gameObject, null);

	// An object with a sphere collider at (x, 0, z).
	protected static GameObject Thing(string name, string tag = "Untagged", float x = 0, float z = 0, bool trigger = false)
	{
		var thing = new GameObject(name) { tag = tag };
		thing.transform.position = new Vector3(x, 0, z);
		thing.AddComponent<Collider>().isTrigger = trigger;
		return thing;
	}

	// One object for each named field of the script, set the other way from the switch that the
	// script should give it (on, or off); each is mapped to that switch.
	protected static Dictionary<GameObject, bool> Switchable(object script, string on, string off)
	{
		var switchedOn = on.Split(' ');
		var wanted = new Dictionary<GameObject, bool>();
		foreach (var field in (on + " " + off).Split(' ', StringSplitOptions.RemoveEmptyEntries))
		{
			var target = new GameObject(field);
			wanted[target] = switchedOn.Contains(field);
			script.GetType().GetField(field).SetValue(script, target);
		}
		Unswitch(wanted);
		return wanted;
	}

	protected static void Unswitch(Dictionary<GameObject, bool> wanted)
	{
		foreach (var (target, on) in wanted)
			target.SetActive(!on);
	}

	protected static bool Switched(Dictionary<GameObject, bool> wanted) => wanted.All(t => t.Key.activeSelf == t.Value);

	protected static void Run(float seconds)
	{
		for (float run = 0; run < seconds; run += 0.25f)
			Engine.Frame(0.25f);
	}

	protected static string[] Shown(string kind) => Engine.Drawn.Where(d => d.Kind == kind).Select(d => d.Text).ToArray();

	protected static void ClickAndRun(string button)
	{
		Engine.Click(button);
		Engine.Frame(0.25f);
	}
}
