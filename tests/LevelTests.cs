using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// Jobs 4 to 6: the end of a level and the objectives inside one.
public class LevelTests : SceneTest
{
	[Fact]
	public void EndLevelSlowFadesUnlocksAndLoadsASecondLater()
	{
		PlayerPrefs.SetInt("level", 2);
		var end = Thing("End", z: 10, trigger: true).AddComponent<EndLevelSlow>();
		end.levelNumber = 2;
		end.loadNewLevel = 5;
		end.fade = Blank("fade");
		var player = Thing("Player");
		Run(1);
		Assert.Empty(Engine.Drawn);

		// Distance 0 now, under the 1 needed, so the next frame enters the zone; triggers run
		// before Update and OnGUI in a frame, so the fade and the save going from 2 to 3 both show
		// in that same frame.
		player.transform.position = new Vector3(0, 0, 10);
		Engine.Frame(0.25f);
		Assert.Equal(new[] { "fade" }, Shown("Texture"));
		Assert.Equal(3, PlayerPrefs.GetInt("level"));
		// The load is expected after more than 0.5 s and by 1 s after the trigger frame.
		Engine.Frame(0.5f);
		Assert.Null(Engine.Loaded);
		Engine.Frame(0.5f);
		Assert.Equal(5, Engine.Loaded);
	}

	[Theory]
	[InlineData(false, "LevelChooseScene")]
	[InlineData(true, "Slide1")]
	public void LevelManagerEndsTheLevelOnceNoFleshIsLeft(bool isLast, string next)
	{
		PlayerPrefs.SetInt("level", 1);
		var flesh = Thing("Zombie", "Flesh", z: 10);
		var level = new GameObject("Level").AddComponent<LevelManager>();
		level.isLast = isLast;
		level.levelNumber = 1;
		level.fadeTexture = Blank("fade");
		Run(5);
		Assert.Empty(Engine.Drawn);

		// Inactive objects drop out of the tag search, so this counts as no Flesh left.
		flesh.SetActive(false);
		// Three seconds of quarter-second frames pass with no fade and no save; the frame that
		// brings it to 3.5 s shows both.
		Run(3);
		Assert.Empty(Engine.Drawn);
		Assert.Equal(1, PlayerPrefs.GetInt("level"));
		Engine.Frame(0.5f);
		Assert.Equal(new[] { "fade" }, Shown("Texture"));
		Assert.Equal(2, PlayerPrefs.GetInt("level"));
		Run(3);
		Assert.Null(Engine.Loaded);
		Engine.Frame(0.5f);
		Assert.Equal(next, Engine.Loaded);
	}

	[Theory]
	[InlineData(typeof(ObjectiveScript), "Paper", "Pieces", "All Pieces Found. Go Look At The Picture.",
		"ObjTrigger ObjTrigger0 ObjTrigger1 ObjTrigger2", "ObjTrigger3 ObjTrigger4")]
	[InlineData(typeof(Objective2Script), "Key", "Keycards", "All Keycards Collected. Go To The Labaratory.", "ObjTrigger", "Obj1Trigger")]
	[InlineData(typeof(Objective3Script), "Key", "PDAs", "All PDAs Collected. Get Out Of Here!", "ObjTrigger Obj2Trigger", "Obj3Trigger")]
	[InlineData(typeof(Objective4Script), "Key", "Teddy Bears", "All Teddy Bears Collected. Now Find Your Son !!!",
		"ObjTrigger Obj2Trigger Obj3Trigger", "")]
	public void ObjectivesArePickedUpByLookingAndUse(Type type, string tag, string noun, string closing, string on, string off)
	{
		var player = Thing("Player");
		var objective = Add(player, type);
		objective.textureIcon = Blank("icon");
		objective.pickupSound = new AudioClip { name = "pickup" };
		Dictionary<GameObject, bool> switchable = Switchable(objective, on, off);
		Thing("near", tag, z: 3);
		Thing("far", tag, x: 8);
		Thing("plain", z: -3);

		void LookAndRun(float x, float z)
		{
			player.transform.forward = new Vector3(x, 0, z);
			Engine.Frame(0.25f);
		}
		// Along x the ray meets 'far', whose surface is 7.5 away (8 less the 0.5 radius), and
		// along -z the untagged 'plain'; the test expects neither to show the icon, but 'near',
		// 2.5 away along z, to show it.
		LookAndRun(1, 0);
		Assert.Empty(Shown("Texture"));
		LookAndRun(0, -1);
		Assert.Empty(Shown("Texture"));
		LookAndRun(0, 1);
		Assert.Equal(new[] { "icon" }, Shown("Texture"));

		Engine.Hold("Use");
		Engine.Frame(0.25f);
		Engine.Release("Use");
		Assert.Equal(new[] { "far" }, GameObject.FindGameObjectsWithTag(tag).Select(o => o.name));
		Assert.Equal(new[] { "pickup" }, Engine.Sounds);
		Assert.Equal(new[] { "Collected 1/2 " + noun }, Shown("Label"));
		Run(2.5f);
		Assert.Equal(new[] { "Collected 1/2 " + noun }, Shown("Label"));
		Run(0.5f);
		Assert.Empty(Shown("Label"));

		// From x 4, 'far' is 3.5 away along x; Use is held before the look frame, so the look and
		// the pickup fall in one frame.
		player.transform.position = new Vector3(4, 0, 0);
		Engine.Hold("Use");
		LookAndRun(1, 0);
		Engine.Release("Use");
		Assert.Equal(new[] { "Collected 2/2 " + noun }, Shown("Label"));
		Run(3);
		Assert.Equal(new[] { closing }, Shown("Label"));
		Assert.False(Switched(switchable));
		Run(3);
		Assert.True(Switched(switchable));
		Assert.Empty(Shown("Label"));
	}
}
