/*
 * Puts each trigger script on a zone 10 units from the player, then moves the player in and out
 * with Use held or not, and checks the objects the script switches and whether the zone removes
 * itself.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// Jobs 7 and 8: zones that the player enters, or holds Use inside.
public class TriggerTests : SceneTest
{
	/// <summary>
	/// Columns: whether Use is needed, whether the zone goes away, and the script's fields to
	/// switch on and off.
	/// </summary>
	[Theory]
	[InlineData(typeof(NewTrigger), false, true, "ObjTrigger ObjTrigger2", "")]
	[InlineData(typeof(New2TriggerSoldier), false, true, "ObjTrigger2", "ObjTrigger")]
	[InlineData(typeof(NewTrigger3), false, false, "ObjTrigger ObjTrigger2 ObjTrigger3", "")]
	[InlineData(typeof(NewTrigger2), true, true, "ObjTrigger ObjTrigger2", "")]
	[InlineData(typeof(NewTrigger2a), true, false, "ObjTrigger", "ObjTrigger2")]
	[InlineData(typeof(NewTriggerExp), true, false, "ObjTrigger1 ObjTrigger2 ObjTrigger3 ObjTrigger4", "ObjTrigger")]
	[InlineData(typeof(NewTriggerFinal), true, false, "ObjTrigger1 ObjTrigger2", "ObjTrigger")]
	[InlineData(typeof(NewTriggerKey), true, false, "", "ObjTrigger")]
	[InlineData(typeof(NewTriggerKey1), true, false, "ObjTrigger ObjTrigger1", "")]
	[InlineData(typeof(NewTriggerSoldier), true, false, "ObjTrigger2", "ObjTrigger")]
	public void TriggersSwitchTheirObjects(Type type, bool needsUse, bool removesItself, string on, string off)
	{
		var zone = Thing("Zone", "Zone", z: 10, trigger: true);
		Dictionary<GameObject, bool> switchable = Switchable(Add(zone, type), on, off);
		var player = Thing("Player");
		Engine.Hold("Use");
		Engine.Frame(0.25f);
		Assert.False(Switched(switchable));

		Engine.Release("Use");
		// Centres now coincide, under the 1 that two 0.5 radii need, so this frame enters the
		// zone.
		player.transform.position = new Vector3(0, 0, 10);
		Engine.Frame(0.25f);
		Assert.Equal(!needsUse, Switched(switchable));
		Engine.Hold("Use");
		Engine.Frame(0.25f);
		Assert.True(Switched(switchable));
		Assert.Equal(removesItself ? 0 : 1, GameObject.FindGameObjectsWithTag("Zone").Length);

		// Use stays held from here, and Engine.Frame recomputes overlaps each frame, so leaving
		// and coming back enters anew; a zone that removed itself no longer gets trigger calls.
		player.transform.position = new Vector3(0, 0, 0);
		Engine.Frame(0.25f);
		Unswitch(switchable);
		player.transform.position = new Vector3(0, 0, 10);
		Engine.Frame(0.25f);
		Assert.Equal(!removesItself, Switched(switchable));
	}

	[Fact]
	public void FlashlightIsPickedUpWithUse()
	{
		var flashlight = new GameObject("Flashlight");
		flashlight.SetActive(false);
		var other = new GameObject("Other");
		// Pickup and player both sit at the origin, so they overlap from the first frame and only
		// Use is awaited.
		var pickup = Thing("Pickup", "Pickup", trigger: true).AddComponent<Flashlight>();
		pickup.pickupSound = new AudioClip { name = "click" };
		pickup.ObjTrigger = flashlight;
		pickup.ObjTrigger2 = other;
		Thing("Player");
		Engine.Frame(0.25f);
		Assert.False(flashlight.activeSelf);
		Assert.Empty(Engine.Sounds);

		Engine.Hold("Use");
		Engine.Frame(0.25f);
		Assert.Equal(new[] { "click" }, Engine.Sounds);
		Assert.True(flashlight.activeSelf);
		Assert.False(other.activeSelf);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Pickup"));
	}
}
