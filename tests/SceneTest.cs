using System;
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
