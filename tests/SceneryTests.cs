/*
 * Drives the menu, camera, enemy-plane and seagull scripts through the stepped scene host and
 * checks what they leave behind. Each test builds its own objects with Scene helpers and advances
 * them with Host.Step. Results are read from components, from static values on playersee and Core,
 * or from private fields through Field. Because Core's bird count is static, seagull tests compare
 * it with a count taken beforehand rather than with a fixed total.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The menu, the cameras, the enemy plane and the seagulls.</summary>
public class SceneryTests : SceneTest
{
	/// <summary>
	/// Two waypoints 30 units apart, shared by the seagull tests; with only two points, a route
	/// wraps from index 1 back to 0.
	/// </summary>
	static readonly Vector3[] Route = { new Vector3(0, 0, 30), new Vector3(30, 0, 30) };

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	[InlineData(5)]
	[InlineData(6)]
	public void A_terrain_button_loads_its_level_and_hands_over_to_aircraft_selection(int level)
	{
		var menu = Scene.Menu();
		var select = menu.GetComponent<selectaircraft>();
		// The first step runs start-up: the terrain menu is on and aircraft selection still waits.
		Host.Step();
		Assert.True(menu.enabled);
		Assert.False(select.enabled);

		// Buttons are 60 apart vertically: level 1 presses y 75 and level 6 presses y 375, and
		// each press must load exactly that one level.
		Host.Press(100, 15 + 60 * level);
		Host.Step();
		Assert.Equal(new[] { level }, Host.levelsLoaded);
		Assert.False(menu.enabled);
		Assert.True(select.enabled);
		// The loading clone exists 145 steps after the press and is gone 10 steps later.
		Host.Step(145);
		Assert.NotNull(GameObject.Find("loading(Clone)"));
		Host.Step(10);
		Assert.Null(GameObject.Find("loading(Clone)"));
	}

	[Fact]
	public void The_camera_culls_its_far_layers_at_start()
	{
		var camera = new GameObject("Main Camera").AddComponent<Camera>();
		camera.gameObject.AddComponent<T4MCamera>();
		Host.Step();
		// One distance per layer, 32 in all; only layers 28 to 31 get a cull distance, and every
		// other layer stays 0.
		var expected = new float[32];
		expected[28] = 100;
		expected[29] = 300;
		expected[30] = 500;
		expected[31] = 1000;
		Assert.Equal(expected, camera.layerCullDistances);
	}

	[Theory]
	[InlineData("MOBILETR4", true)]
	[InlineData("water", true)]
	[InlineData("Runway", false)]
	public void The_camera_leaves_the_plane_when_it_crashes(string ground, bool detached)
	{
		// The camera starts as a child of the plane; touching ground named MOBILETR4 or water
		// unparents it, while Runway leaves it attached.
		var camera = Scene.Child(new GameObject("plane"), "Main Camera").gameObject.AddComponent<detachcamera>();
		Scene.Touch(camera.gameObject, new GameObject(ground));
		Assert.Equal(detached, camera.transform.parent == null);
	}

	[Fact]
	public void The_enemy_flag_follows_whether_the_enemy_is_seen()
	{
		var enemy = new GameObject("enemy").AddComponent<Renderer>();
		new GameObject("player").AddComponent<playersee>().Enemy = enemy.transform;
		enemy.isVisible = true;
		Host.Step();
		Assert.True(playersee.playerVisible);
		enemy.isVisible = false;
		Host.Step();
		Assert.False(playersee.playerVisible);
	}

	[Fact]
	public void The_enemy_plane_flies_straight_on_its_forces()
	{
		// With side 50 the plane faces a 50 degree heading after 50 steps, its up and forward
		// values read 11 and 200, and all-positive velocity shows it rises as it moves ahead.
		var enemy = Scene.Enemy(new Vector3(0, 0, 0));
		enemy.side = 50;
		enemy.rot2 = 1;
		Host.Step(50);
		Assert.Equal(11, enemy.up);
		Assert.Equal(200, enemy.forward);
		Assert.Equal(50, enemy.transform.eulerAngles.y, 3);
		var velocity = enemy.rigidbody.velocity;
		Assert.True(velocity.x > 0 && velocity.y > 0 && velocity.z > 0);
	}

	[Theory]
	[InlineData(true, false, false, false, 0.99f, 0, 0)]
	[InlineData(false, true, false, false, 1.008f, 0, 0)]
	[InlineData(false, false, true, false, 0.998f, 0.03f, -0.02f)]
	[InlineData(false, false, false, true, 0.998f, -0.03f, 0.02f)]
	[InlineData(false, false, false, false, 0.998f, 0, 0)]
	public void The_enemy_flags_change_its_rotation_rates(bool climb, bool decend, bool turnRight, bool turnLeft, float rotupdown, float rot2, float rot3)
	{
		// Starting rotupdown at 1 makes one step's factor readable directly: climb gives 0.99,
		// descent 1.008 and anything else 0.998. A right turn sets rot2 to 0.03 and rot3 to -0.02,
		// and a left turn uses the opposite signs.
		var enemy = Scene.Enemy(new Vector3(0, 0, 0));
		enemy.rotupdown = 1;
		enemy.climb = climb;
		enemy.decend = decend;
		enemy.turnRight = turnRight;
		enemy.turnLeft = turnLeft;
		Host.Step();
		Assert.Equal(rotupdown, enemy.rotupdown, 5);
		Assert.Equal(rot2, enemy.rot2, 5);
		Assert.Equal(rot3, enemy.rot3, 5);
	}

	[Fact]
	public void Seagulls_take_a_route_and_fly_from_waypoint_to_waypoint()
	{
		// The second route mirrors the first across z; each bird must raise BirdOnScene by one on
		// its first step and hold one of Core.waypointList's two entries.
		var birds = Scene.Seagulls(2, Route, new[] { new Vector3(0, 0, 30), new Vector3(-30, 0, 30) });
		int before = Core.BirdOnScene;
		Host.Step();
		Assert.Equal(before + 2, Core.BirdOnScene);
		foreach (var bird in birds)
		{
			Assert.Contains(Field(bird, "waypoints"), new[] { Core.waypointList[0], Core.waypointList[1] });
			Assert.InRange(bird.moveSpeed, 10, 19);
		}

		var route = (Transform[])Field(birds[0], "waypoints");
		var reached = new[] { 0 }.ToList();
		// For up to 1000 steps, each change of currentWaypoint is recorded. At each change, the
		// position before that step must lie within 10 units of the waypoint just left, and the
		// order 0, 1, 0 shows the route wraps.
		for (int i = 0; i < 1000 && reached.Count < 3; i++)
		{
			var position = birds[0].transform.position;
			Host.Step();
			int next = (int)Field(birds[0], "currentWaypoint");
			if (next != reached.Last())
			{
				Assert.InRange((route[reached.Last()].position - position).magnitude, 0, 10);
				reached.Add(next);
			}
		}
		Assert.Equal(new[] { 0, 1, 0 }, reached);
	}

	[Fact]
	public void Cries_come_again_once_the_heat_cools()
	{
		// With heat reset to 0, two birds over 1000 steps must play at least 20 clips, so the
		// cries repeat rather than sounding once.
		Core.heat = 0;
		Scene.Seagulls(2, Route);
		Host.Step(1000);
		Assert.InRange(Host.clipsPlayed.Count, 20, 1000);
	}

	[Fact]
	public void A_shot_seagull_falls_and_is_removed_2_seconds_later()
	{
		var bird = Scene.Seagulls(1, Route)[0];
		Host.Step();
		int before = Core.BirdOnScene;
		float height = bird.transform.position.y;

		// ApplyDamage acts before any step: the bird count drops and the animation stops at once.
		bird.gameObject.SendMessage("ApplyDamage");
		Assert.Equal(before - 1, Core.BirdOnScene);
		Assert.False(bird.anim.animation.isPlaying);
		// After 99 steps the bird has fallen more than 10 units but still exists; two more steps
		// remove it.
		Host.Step(99);
		Assert.True(bird.transform.position.y < height - 10);
		Assert.NotNull(GameObject.Find("seagull"));
		Host.Step(2);
		Assert.Null(GameObject.Find("seagull"));
	}
}
