/*
 * Checks missile homing, enemy-missile interception, the on-screen fire button and the muzzle
 * flash by stepping the scene host. The tests then inspect positions, velocities and whether named
 * objects still exist. The missile test runs one layout across sixteen homing classes that differ
 * only in the tag they chase. Removal is asserted by looking objects up by name after a step.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>Homing missiles, their interception, the fire button and the muzzle flash.</summary>
public class WeaponTests : SceneTest
{
	/// <summary>
	/// homing1 to homing8 chase objects tagged target; homingEn1 to homingEn8 chase followme.
	/// </summary>
	[Theory]
	[InlineData(typeof(homing1), "target")]
	[InlineData(typeof(homing2), "target")]
	[InlineData(typeof(homing3), "target")]
	[InlineData(typeof(homing4), "target")]
	[InlineData(typeof(homing5), "target")]
	[InlineData(typeof(homing6), "target")]
	[InlineData(typeof(homing7), "target")]
	[InlineData(typeof(homing8), "target")]
	[InlineData(typeof(homingEn1), "followme")]
	[InlineData(typeof(homingEn2), "followme")]
	[InlineData(typeof(homingEn3), "followme")]
	[InlineData(typeof(homingEn4), "followme")]
	[InlineData(typeof(homingEn5), "followme")]
	[InlineData(typeof(homingEn6), "followme")]
	[InlineData(typeof(homingEn7), "followme")]
	[InlineData(typeof(homingEn8), "followme")]
	public void A_missile_flies_at_the_nearest_of_its_targets_or_straight_on_without_one_and_is_gone_after_5_seconds_or_a_hit(Type homing, string tag)
	{
		// The own-tag targets lie about 64 and 22.4 units away; the other-tag decoy at 5 units is
		// nearer but must be ignored.
		Target(tag, new Vector3(-50, 0, 40));
		Target(tag, new Vector3(10, 0, 20));
		Target(tag == "target" ? "followme" : "target", new Vector3(0, 0, 5));
		var missile = Scene.Missile(homing, new Vector3(0, 0, 0), 10, 50);
		Host.Step();
		var position = missile.transform.position;
		// One step toward (10, 0, 20) moves 10 * Host.step along the unit direction (10, 20)/√500.
		Assert.Equal(10 / MathF.Sqrt(500) * 10 * Host.step, position.x, 4);
		Assert.Equal(20 / MathF.Sqrt(500) * 10 * Host.step, position.z, 4);

		// The missile is still present after 249 steps and gone after the 250th.
		Host.Step(248);
		Assert.NotNull(GameObject.Find("missile"));
		Host.Step();
		Assert.Null(GameObject.Find("missile"));

		var second = Scene.Missile(homing, new Vector3(0, 0, 0), 10, 50);
		Host.Step();
		// Any collider, here an untagged wing, removes the missile within one step.
		second.gameObject.SendMessage("OnTriggerEnter", new GameObject("wing").AddComponent<Collider>());
		Host.Step();
		Assert.Null(GameObject.Find("missile"));

		// With its own targets gone and only the other-tag decoy left, a new missile keeps
		// straight along +z.
		foreach (var target in GameObject.FindGameObjectsWithTag(tag))
			UnityEngine.Object.Destroy(target);
		Host.Step();
		var alone = Scene.Missile(homing, new Vector3(0, 0, 0), 10, 50);
		Host.Step();
		Assert.Equal(10 * Host.step, alone.transform.position.z, 4);
	}

	/// <summary>
	/// Each target is named after its tag.
	/// </summary>
	static void Target(string tag, Vector3 position) => new GameObject(tag) { tag = tag }.transform.position = position;

	[Fact]
	public void An_interceptor_destroys_only_missiles()
	{
		var interceptor = new GameObject("interceptor").AddComponent<destroyEnemyMissile>();
		var warhead = Scene.Child(new GameObject("enemy missile"), "warhead").gameObject;
		warhead.tag = "missile";
		var wing = Scene.Child(new GameObject("enemy plane"), "wing").gameObject;
		Host.Step();

		// A hit on the untagged wing must leave the plane alone, while the warhead tagged missile
		// takes its whole parent object with it.
		interceptor.gameObject.SendMessage("OnTriggerEnter", wing.AddComponent<Collider>());
		interceptor.gameObject.SendMessage("OnTriggerEnter", warhead.AddComponent<Collider>());
		Host.Step();
		Assert.Null(GameObject.Find("enemy missile"));
		Assert.NotNull(GameObject.Find("enemy plane"));
	}

	[Fact]
	public void The_fire_button_launches_a_projectile_along_world_x()
	{
		var gun = new GameObject("gun").AddComponent<firegun>();
		// A 90 degree yaw turns the gun's forward onto world +x, so the shot's velocity lies along
		// x with z near 0.
		gun.transform.rotation = Quaternion.Euler(0, 90, 0);
		gun.instgun = Scene.Child(gun.gameObject, "instgun");
		gun.instgun.position = new Vector3(1, 2, 3);
		var projectile = Host.Prefab("projectile");
		projectile.AddComponent<Rigidbody>().useGravity = false;
		gun.projectile = projectile.transform;
		Host.Step();
		Assert.Null(GameObject.Find("projectile(Clone)"));

		// The button press is offset 40 and 195 back from Screen.width and Screen.height.
		Host.Press(Screen.width - 40, Screen.height - 195);
		Host.Step();
		var shot = GameObject.Find("projectile(Clone)");
		// The shot spawns at instgun's position; the ToString comparison checks it to one decimal.
		Assert.Equal("(1.0, 2.0, 3.0)", shot.transform.position.ToString());
		Host.Step();
		// After one more step the shot's x speed is 10000 * Host.step.
		Assert.Equal(10000 * Host.step, shot.rigidbody.velocity.x, 3);
		Assert.Equal(0, shot.rigidbody.velocity.z, 3);
	}

	[Fact]
	public void The_muzzle_flash_shows_on_the_frame_shot_only_then_turns_off()
	{
		var flash = new GameObject("flash").AddComponent<Renderer>();
		flash.enabled = false;
		var fx = new GameObject("gun").AddComponent<ShootFx>();
		fx.muzzleFlash = flash;
		// Marking the current frame as shot makes the next step the shot frame, so the flash turns
		// on and the script stays enabled.
		fx.m_LastFrameShot = Time.frameCount;
		Host.Step();
		Assert.True(flash.enabled);
		Assert.True(fx.enabled);

		// One step later the flash is off and ShootFx has disabled itself.
		Host.Step();
		Assert.False(flash.enabled);
		Assert.False(fx.enabled);
	}
}
