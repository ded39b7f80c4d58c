// The engine's part: builds each scene in code, as a scene file would, with blank textures for the
// art, runs its frames on the stand-in and prints what the screen shows and which level is asked for.
using System;
using System.Linq;
using UnityEngine;

// The main menu on a first run: Play, the first level, Next through its two slides.
Menu(false);
foreach (var button in new[] { null, "Play", "level1", "Next", "Next" })
	Step(button);

// "level1": nothing tagged "Flesh" is left, so the level ends.
Engine.NewScene();
var player = new GameObject("Player");
player.AddComponent<Collider>();
var level = new GameObject("LevelManager").AddComponent<LevelManager>();
level.player = player;
level.levelNumber = 1;
level.fadeTexture = Blank("fade");
while (!"LevelChooseScene".Equals(Engine.Loaded))
	Step(null);

// "LevelChooseScene": both levels are open now.
Engine.NewScene();
Menu(true);
Step(null);

void Menu(bool levelSelect)
{
	var menu = new GameObject("Menu").AddComponent<MenuManager>();
	menu.levelSelect = levelSelect;
	menu.levelStrings = new[] { "level1", "level2" };
	menu.imageClass = menu.levelStrings.Select(name => new MenuManager.slideShowClass
		{ imageSlides = new[] { Blank(name + " slide 1"), Blank(name + " slide 2") } }).ToArray();
	menu.loadTexture = Blank("loading");
}

Texture2D Blank(string name) => new Texture2D { name = name };

void Step(string button)
{
	if (button != null)
		Engine.Click(button);
	Engine.Frame(0.5f);
	Console.WriteLine(button == null ? $"-- frame at {Time.time}s" : "-- clicked " + button);
	foreach (var drawing in Engine.Drawn)
		Console.WriteLine($"   {drawing.Kind}: {drawing.Text}");
	if (Engine.Loaded != null)
		Console.WriteLine("== loads " + Engine.Loaded);
}
