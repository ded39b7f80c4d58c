/*
 * Drives each of the six menu managers through the same scenes by reflection and dynamic calls,
 * since the test handles them through one Type argument, and checks the buttons, boxes and
 * textures that the last frame drew and what was loaded or quit.
 */
using System;
using UnityEngine;
using Xunit;

// Jobs 1 to 3: the six menu managers take the same paths.
public class MenuTests : SceneTest
{
	public static TheoryData<Type> Menus = new TheoryData<Type>
		{ typeof(MenuManager), typeof(MenuManagerDay), typeof(MenuManagerFirst), typeof(MenuManagerGun), typeof(MenuManagerKnife), typeof(MenuManagerLast) };

	static readonly string[] levels = { "level1", "level2", "level3" };

	// A menu scene: three levels of two slides each and a loading picture.
	static void Menu(Type type, bool levelSelect = false, bool lastLevel = false)
	{
		var menu = Add(new GameObject("Menu"), type);
		menu.levelSelect = levelSelect;
		menu.lastLevel = lastLevel;
		menu.levelStrings = levels;
		// The nested slideShowClass is looked up on the given manager type, so the array is built
		// for that type by reflection and each item is filled through dynamic.
		var slideShow = type.GetNestedType("slideShowClass");
		var imageClass = Array.CreateInstance(slideShow, levels.Length);
		for (int i = 0; i < levels.Length; i++)
		{
			dynamic slides = Activator.CreateInstance(slideShow);
			slides.imageSlides = new[] { Blank(levels[i] + " slide 1"), Blank(levels[i] + " slide 2") };
			imageClass.SetValue(slides, i);
		}
		menu.imageClass = (dynamic)imageClass;
		menu.loadTexture = Blank("loading");
		// One frame runs Awake, Start and OnGUI, so the first screen is drawn before any check.
		Engine.Frame(0.25f);
	}

	[Theory, MemberData(nameof(Menus))]
	public void MainMenuShowsControlsAndQuits(Type type)
	{
		Menu(type);
		Assert.Equal(new[] { "Play", "Controls", "Exit" }, Shown("Button"));

		ClickAndRun("Controls");
		Assert.Equal(new[] { "Return" }, Shown("Button"));
		Assert.Single(Shown("Box"));
		ClickAndRun("Return");
		Assert.Equal(new[] { "Play", "Controls", "Exit" }, Shown("Button"));
		Assert.False(Engine.QuitAsked);

		ClickAndRun("Exit");
		Assert.True(Engine.QuitAsked);
	}

	[Theory, MemberData(nameof(Menus))]
	public void LevelChoiceShowsTheUnlockedLevels(Type type)
	{
		Menu(type);
		// Nothing is saved before this test, yet it expects level 1 after the first frame.
		Assert.Equal(1, PlayerPrefs.GetInt("level"));
		ClickAndRun("Play");
		Assert.Equal(new[] { "level1", "Return" }, Shown("Button"));

		// No click: the next frame alone is expected to list all three.
		PlayerPrefs.SetInt("level", 3);
		Engine.Frame(0.25f);
		Assert.Equal(new[] { "level1", "level2", "level3" }, Array.FindAll(Shown("Button"), b => b != "Return"));
		ClickAndRun("Return");
		Assert.Equal(new[] { "Play", "Controls", "Exit" }, Shown("Button"));

		// NewScene leaves PlayerPrefs as they are, so the saved level set next carries into the
		// new scene.
		Engine.NewScene();
		PlayerPrefs.SetInt("level", 2);
		Menu(type, levelSelect: true);
		Assert.Equal(new[] { "level1", "level2" }, Shown("Button"));
	}

	[Theory]
	[InlineData(typeof(MenuManager), "level0")]
	[InlineData(typeof(MenuManagerDay), "level12-day1")]
	[InlineData(typeof(MenuManagerFirst), "level2")]
	[InlineData(typeof(MenuManagerGun), "level7-gun1")]
	[InlineData(typeof(MenuManagerKnife), "level2-knife1")]
	[InlineData(typeof(MenuManagerLast), "level0")]
	public void SlidesPlayThenTheLevelLoads(Type type, string lastScene)
	{
		PlayerPrefs.SetInt("level", 2);
		Menu(type);
		ClickAndRun("Play");
		ClickAndRun("level2");
		Assert.Equal(new[] { "level2 slide 1" }, Shown("Texture"));
		ClickAndRun("Next");
		Assert.Equal(new[] { "level2 slide 2" }, Shown("Texture"));
		Assert.Null(Engine.Loaded);
		ClickAndRun("Next");
		// The loading picture and the load request come from the same frame.
		Assert.Equal(new[] { "loading" }, Shown("Texture"));
		Assert.Equal("level2", Engine.Loaded);

		Engine.NewScene();
		// With lastLevel set, the first frame already shows the first level's first slide, with no
		// clicks.
		Menu(type, lastLevel: true);
		Assert.Equal(new[] { "level1 slide 1" }, Shown("Texture"));
		ClickAndRun("Next");
		ClickAndRun("Next");
		Assert.Equal(lastScene, Engine.Loaded);
	}
}
