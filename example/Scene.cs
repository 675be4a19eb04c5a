// Builds, with the engine stand-in, the objects that the game's scenes would hold: the scripts and
// the references between them that the engine's editor would set.
using System;
using UnityEngine;

public static class Scene
{
	/// <summary>The menu camera: the terrain menu and aircraft selection on one object.</summary>
	public static menu Menu()
	{
		var camera = new GameObject("Main Camera");
		camera.AddComponent<selectaircraft>();
		var menu = camera.AddComponent<menu>();
		menu.Camera = camera.transform;
		menu.prefab = Host.Prefab("loading").transform;
		return menu;
	}

	/// <summary>
	/// A player aircraft flown by one of the five flight controllers, with its camera, parts,
	/// touch pads, sounds and explosion prefabs. The stand-in has no collisions, so nothing would
	/// hold the plane on the runway: its rigidbody has no gravity, and from the start the heavy drag
	/// that the controllers give it in the air.
	/// </summary>
	public static MonoBehaviour Plane(Type controller)
	{
		var plane = new GameObject("plane");
		plane.AddComponent<AudioSource>();
		var body = plane.AddComponent<Rigidbody>();
		body.useGravity = false;
		body.drag = 60;
		plane.AddComponent<CharacterController>();
		var control = (MonoBehaviour)plane.AddComponent(controller);
		var camera = Child(plane, "Main Camera").gameObject;
		camera.AddComponent<Camera>();
		camera.AddComponent<T4MCamera>();
		Set(control, "planedown", Child(plane, "planedown"));
		Set(control, "spawnpoint", Child(plane, "spawnpoint"));
		foreach (var field in controller.GetFields())
			if (field.Name.StartsWith("fan") && field.FieldType == typeof(Transform))
				field.SetValue(control, Child(plane, field.Name));
		var touchpads = new GameObject("touchpads");
		Set(control, "touchpads", touchpads.transform);
		Set(control, "moveTouchPad", touchpads.AddComponent<Joystick>());
		Set(control, "rotateTouchPad", touchpads.AddComponent<Joystick>());
		Set(control, "touchdown", new AudioClip { name = "touchdown" });
		Set(control, "explosionsound", new AudioClip { name = "explosion" });
		foreach (var prefab in new[] { "explosion", "pieces", "explosionwater" })
			Set(control, prefab, Host.Prefab(prefab).transform);
		return control;
	}

	/// <summary>The jet's exhaust: particles whose damping follows the throttle.</summary>
	public static ParticleAnimator Exhaust(MonoBehaviour jet)
	{
		var exhaust = Child(jet.gameObject, "exhaust").gameObject;
		exhaust.AddComponent<ParticleEmitter>();
		exhaust.AddComponent<particle>();
		return exhaust.AddComponent<ParticleAnimator>();
	}

	/// <summary>An enemy plane tagged as a missile target, flying straight.</summary>
	public static enemyphysics Enemy(Vector3 position)
	{
		var enemy = new GameObject("enemy") { tag = "target" };
		enemy.transform.position = position;
		enemy.AddComponent<Rigidbody>().drag = 5;
		enemy.AddComponent<Renderer>();
		var physics = enemy.AddComponent<enemyphysics>();
		physics.flyStraight = true;
		return physics;
	}

	/// <summary>A launched homing missile of one of the sixteen missile classes.</summary>
	public static MonoBehaviour Missile(Type homing, Vector3 position, float speed, float turn)
	{
		var missile = new GameObject("missile");
		missile.transform.position = position;
		var script = (MonoBehaviour)missile.AddComponent(homing);
		Set(script, "Speed", speed);
		Set(script, "Turn", turn);
		return script;
	}

	/// <summary>A Core holding the routes, each a list of waypoint positions, and birds that take them.</summary>
	public static SeagullAI[] Seagulls(int birds, params Vector3[][] routes)
	{
		var core = new GameObject("Core");
		core.AddComponent<Core>();
		foreach (var route in routes)
		{
			var routeObject = Child(core, "route");
			foreach (var point in route)
				Child(routeObject.gameObject, "waypoint").position = point;
		}
		var seagulls = new SeagullAI[birds];
		for (int i = 0; i < birds; i++)
		{
			var bird = new GameObject("seagull");
			bird.AddComponent<Rigidbody>().useGravity = false;
			seagulls[i] = bird.AddComponent<SeagullAI>();
			seagulls[i].anim = Child(bird, "wings").gameObject;
			seagulls[i].anim.AddComponent<Animation>();
			seagulls[i].sounds = new[] { new AudioClip { name = "cry" }, new AudioClip { name = "call" } };
		}
		return seagulls;
	}

	/// <summary>Delivers the start of a contact, as the engine's physics would.</summary>
	public static void Touch(GameObject body, GameObject other) => body.SendMessage("OnCollisionEnter", new Collision(other));

	public static void Leave(GameObject body, GameObject other) => body.SendMessage("OnCollisionExit", new Collision(other));

	public static Transform Child(GameObject parent, string name)
	{
		var child = new GameObject(name);
		child.transform.parent = parent.transform;
		return child.transform;
	}

	static void Set(Component script, string field, object value) => script.GetType().GetField(field)?.SetValue(script, value);
}
