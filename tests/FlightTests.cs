/*
 * Runs each of the five player flight controllers on a plane built by Scene.Plane, with frames
 * stepped by Host, and checks throttle, take-off, steering, touchdown sounds, crashes and the
 * jet's exhaust against numbers given per controller in the test data. A press made with
 * Host.Press lasts one frame and is read in that frame's OnGUI, which runs after Update, so a
 * slider value reaches the flight code only on a later step.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>The five player flight controllers: throttle, take-off, steering, touchdown and crash.</summary>
public class FlightTests : SceneTest
{
	[Theory]
	[InlineData(typeof(airplanecontrol), 6f, 5f, 3f)]
	[InlineData(typeof(airplanecontroll), 6f, 2f, 8f)]
	[InlineData(typeof(airplanecontroll2), 6f, 5f, 8f)]
	[InlineData(typeof(jetcontrol), 15f, 10f, 20f)]
	[InlineData(typeof(falcon), 10f, 5f, 3f)]
	public void The_throttle_takes_the_plane_off_and_the_pads_steer_it(Type controller, float top, float pitchPerSpeed, float pitchRate)
	{
		var plane = Scene.Plane(controller);
		var runway = new GameObject("Runway");
		Scene.Touch(plane.gameObject, runway);
		Host.Step();
		// A press 340 pixels above the screen's bottom edge is expected to set vSliderValue to the
		// top value from the data.
		Host.Press(100, Screen.height - 340);
		Host.Step();
		Assert.Equal(top, Float(plane, "vSliderValue"));

		while (!(bool)Field(plane, "allowTakeoff"))
			Host.Step();
		float speed = Float(plane, "speed");
		Assert.InRange(speed, 4, 4.1f);
		Assert.Equal(speed.ToString(), Host.drawn[1]);
		// Pitch follows speed divided by pitchPerSpeed, capped at 1.999. With jetcontrol at about
		// 4.05 and 10 this gives 0.405, while airplanecontroll with 2 gives about 2.02 and is
		// capped.
		Assert.Equal(Math.Min(speed / pitchPerSpeed, 1.999f), plane.audio.pitch, 3);
		Assert.True(plane.rigidbody.velocity.y > 0);

		Scene.Leave(plane.gameObject, runway);
		var move = (Joystick)Field(plane, "moveTouchPad");
		var rotate = (Joystick)Field(plane, "rotateTouchPad");
		move.position.y = -1;
		Host.Step();
		// A full pull for one frame pitches by pitchRate times 0.02 s. Euler angles wrap into 0 to
		// 360, so for jetcontrol -0.4 degrees reads as 359.6.
		Assert.Equal(360 - pitchRate * Host.step, plane.transform.eulerAngles.x, 2);

		move.position.y = 0;
		rotate.position.x = 1;
		Host.Step(20);
		// A negative roll wraps to just under 360, and it comes with a small positive yaw.
		Assert.InRange(plane.transform.eulerAngles.z, 270, 359.9f);
		Assert.InRange(plane.transform.eulerAngles.y, 0.01f, 90);
	}

	[Theory]
	[InlineData(typeof(airplanecontrol), 0.9f * Host.step, true)]
	[InlineData(typeof(airplanecontroll), 0.9f * Host.step, true)]
	[InlineData(typeof(airplanecontroll2), 1 / 200f, false)]
	[InlineData(typeof(jetcontrol), 1 / 30f, true)]
	[InlineData(typeof(falcon), 1 / 200f, false)]
	public void Each_controller_sinks_rolls_yaws_and_lifts_by_its_own_rules(Type controller, float forwardPerSpeed, bool liftInAir)
	{
		var plane = Scene.Plane(controller);
		var runway = new GameObject("Runway");
		Host.Step();
		// With no runway contact yet, one frame lowers the plane by 10 times 0.02, which is 0.2
		// units.
		Assert.Equal(-10 * Host.step, plane.transform.position.y, 4);

		Scene.Touch(plane.gameObject, runway);
		Host.Press(100, Screen.height - 340);
		Host.Step(100);
		float speed = Float(plane, "speed");
		float z = plane.transform.position.z;
		Host.Step();
		// The forward step of one frame is the speed times forwardPerSpeed. For airplanecontrol
		// that is 0.018 per unit of speed.
		Assert.Equal(speed * forwardPerSpeed, plane.transform.position.z - z, 4);

		((Joystick)Field(plane, "rotateTouchPad")).position.y = 1;
		Host.Step();
		Assert.InRange(plane.transform.eulerAngles.y, 0.01f, 1);

		Scene.Leave(plane.gameObject, runway);
		Host.Step(50);
		// Only the controllers marked liftInAir are still rising after 50 frames in the air.
		Assert.Equal(liftInAir, plane.rigidbody.velocity.y > 0.001f);
		// Scene.Plane fills every Transform field whose name starts with "fan", so fan1 exists
		// exactly when the controller declares it.
		if (controller.GetField("fan1") != null)
			Assert.NotEqual(0, ((Transform)Field(plane, "fan1")).eulerAngles.z);
	}

	[Theory]
	[InlineData(typeof(airplanecontrol))]
	[InlineData(typeof(airplanecontroll))]
	[InlineData(typeof(airplanecontroll2))]
	[InlineData(typeof(jetcontrol))]
	[InlineData(typeof(falcon))]
	public void Touchdown_sounds_only_after_the_first_lift_off(Type controller)
	{
		var plane = Scene.Plane(controller);
		var runway = new GameObject("Runway");
		Host.Step();
		Scene.Touch(plane.gameObject, runway);
		// A runway touch before any lift-off plays no sound.
		Assert.Empty(Host.clipsPlayed);

		plane.rigidbody.drag = 0;
		Scene.Leave(plane.gameObject, runway);
		// Leaving the runway is expected to put back the drag of 60 that was zeroed above.
		Assert.Equal(60, plane.rigidbody.drag);
		Assert.False((bool)Field(plane, "displaybrake"));

		Scene.Touch(plane.gameObject, runway);
		// The touch after a lift-off plays the touchdown clip once and shows the brake.
		Assert.Equal("touchdown", Assert.Single(Host.clipsPlayed).name);
		Assert.True((bool)Field(plane, "displaybrake"));
	}

	[Theory]
	[InlineData(typeof(airplanecontrol), "MOBILETR4", "explosion", true)]
	[InlineData(typeof(airplanecontroll), "MOBILETR4", "explosion", true)]
	[InlineData(typeof(airplanecontroll2), "MOBILETR4", "explosion", true)]
	[InlineData(typeof(jetcontrol), "MOBILETR4", "explosion", true)]
	[InlineData(typeof(falcon), "MOBILETR4", "explosion", false)]
	[InlineData(typeof(airplanecontrol), "water", "explosionwater", false)]
	[InlineData(typeof(airplanecontroll), "water", "explosionwater", false)]
	[InlineData(typeof(airplanecontroll2), "water", "explosionwater", false)]
	[InlineData(typeof(jetcontrol), "water", "explosionwater", false)]
	[InlineData(typeof(falcon), "water", "explosionwater", false)]
	public void Hitting_terrain_or_water_blows_the_plane_up(Type controller, string ground, string explosion, bool pieces)
	{
		var plane = Scene.Plane(controller);
		var camera = plane.transform.Find("Main Camera");
		Host.Step();
		Assert.Contains("Throttle:", Host.drawn);

		Scene.Touch(plane.gameObject, new GameObject(ground));
		Host.Step();
		Assert.NotNull(GameObject.Find(explosion + "(Clone)"));
		// Only falcon spawns no pieces on terrain, and no controller spawns pieces on water.
		Assert.Equal(pieces, GameObject.Find("pieces(Clone)") != null);
		Assert.Equal("explosion", Assert.Single(Host.clipsPlayed).name);
		// The camera is detached, and the planedown child, the touch pads and the throttle HUD are
		// all gone.
		Assert.Null(camera.parent);
		Assert.Null(GameObject.Find("planedown"));
		Assert.Null(GameObject.Find("touchpads"));
		Assert.DoesNotContain("Throttle:", Host.drawn);
	}

	[Fact]
	public void The_jet_exhaust_emits_and_its_damping_follows_the_throttle()
	{
		var exhaust = Scene.Exhaust(Scene.Plane(typeof(jetcontrol)));
		Host.Step();
		Assert.True(exhaust.GetComponent<ParticleEmitter>().emit);

		Host.Press(100, Screen.height - 340);
		// Two steps are needed because the press is read in the first frame's OnGUI, after that
		// frame's Update, and the damping follows only in the next frame.
		Host.Step(2);
		Assert.Equal(15 * 0.001f, exhaust.damping, 5);
	}
}
