// Stand-in for the Unity engine's player loop (the engine can't run here): it holds the scene, runs
// the scripts' messages frame by frame, moves rigidbodies, and records what a player would see
// and hear, for the example and the tests.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>Seconds per frame; each frame runs one physics step.</summary>
		public const float step = 0.02f;
		public static int frame { get; private set; }
		/// <summary>What GUI.Label and GUI.Box drew in the last frame.</summary>
		public static readonly List<string> drawn = new List<string>();
		public static readonly List<AudioClip> clipsPlayed = new List<AudioClip>();
		public static readonly List<int> levelsLoaded = new List<int>();
		internal static Vector2? press;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly Dictionary<Object, double> pending = new Dictionary<Object, double>();
		static readonly Dictionary<(Type, string, int), MethodInfo> messages = new Dictionary<(Type, string, int), MethodInfo>();

		/// <summary>Empties the scene and starts time again.</summary>
		public static void Reset()
		{
			objects.Clear();
			pending.Clear();
			drawn.Clear();
			clipsPlayed.Clear();
			levelsLoaded.Clear();
			press = null;
			frame = 0;
		}

		/// <summary>An object kept out of the scene until Instantiate copies it in.</summary>
		public static GameObject Prefab(string name) => new GameObject(name) { prefab = true };

		/// <summary>A touch at a screen point (top left is 0, 0) for the next frame's GUI.</summary>
		public static void Press(float x, float y) => press = new Vector2(x, y);

		/// <summary>Runs frames: Awake, Start, FixedUpdate and physics, Update, LateUpdate, OnGUI, then the due destroys.</summary>
		public static void Step(int frames = 1)
		{
			for (int i = 0; i < frames; i++)
			{
				// Destroys wait for the frame's end and copies for the next frame's Start, so one list serves the frame.
				var scripts = Scripts();
				Awaken(scripts.Where(s => !s.awoken).ToList());
				foreach (var script in scripts.Where(s => s.enabled && !s.started))
				{
					script.started = true;
					Send(script, "Start");
				}
				Each(scripts, "FixedUpdate");
				foreach (var body in objects.Where(o => o.live).Select(o => o.rigidbody).Where(b => b != null).ToList())
					Move(body);
				Each(scripts, "Update");
				Each(scripts, "LateUpdate");
				drawn.Clear();
				Each(scripts, "OnGUI");
				press = null;
				frame++;
				foreach (var due in pending.Where(p => p.Value <= frame * (double)step + 1e-6).Select(p => p.Key).ToList())
					Remove(due);
			}
		}

		static List<MonoBehaviour> Scripts() =>
			objects.Where(o => o.live).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

		static void Awaken(List<MonoBehaviour> scripts)
		{
			foreach (var script in scripts)
			{
				script.awoken = true;
				Send(script, "Awake");
			}
		}

		/// <summary>Only started scripts: one copied in during this frame waits for its Start on the next.</summary>
		static void Each(List<MonoBehaviour> scripts, string message)
		{
			foreach (var script in scripts.Where(s => s.enabled && s.started))
				Send(script, message);
		}

		static void Move(Rigidbody body)
		{
			body.velocity = body.velocity + body.force * step;
			body.force = default;
			if (body.useGravity)
				body.velocity = body.velocity + new Vector3(0, -9.81f, 0) * step;
			body.velocity = body.velocity * (1 / (1 + body.drag * step));
			body.transform.position = body.transform.position + body.velocity * step;
		}

		/// <summary>Calls a message on the script by name, public or not, if its class has it.</summary>
		internal static void Send(MonoBehaviour script, string message, params object[] args)
		{
			var key = (script.GetType(), message, args.Length);
			if (!messages.TryGetValue(key, out MethodInfo method))
				messages[key] = method = script.GetType()
					.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault(m => m.Name == message && m.GetParameters().Length == args.Length);
			method?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		internal static Object Copy(Object original, Action<Transform> place)
		{
			var source = original is Component c ? c.gameObject : (GameObject)original;
			var copy = CopyTree(source, null, source.name + "(Clone)");
			place?.Invoke(copy.transform);
			Awaken(Tree(copy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList());
			return original is Component ? copy.components[source.components.IndexOf((Component)original)] : copy;
		}

		static GameObject CopyTree(GameObject source, Transform parent, string name)
		{
			var copy = new GameObject(name) { tag = source.tag };
			copy.transform.parent = parent;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			foreach (var component in source.components.Skip(1))
			{
				var clone = copy.AddComponent(component.GetType());
				for (var type = component.GetType(); type != typeof(Component); type = type.BaseType)
					foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						field.SetValue(clone, field.GetValue(component));
				if (clone is MonoBehaviour script)
					script.awoken = script.started = false;
			}
			foreach (var child in source.transform.children)
				CopyTree(child.gameObject, copy.transform, child.gameObject.name);
			return copy;
		}

		static IEnumerable<GameObject> Tree(GameObject root) =>
			new[] { root }.Concat(root.transform.children.SelectMany(c => Tree(c.gameObject)));

		internal static void Destroy(Object obj, float delay)
		{
			double at = frame * (double)step + delay;
			if (!pending.TryGetValue(obj, out double earlier) || at < earlier)
				pending[obj] = at;
		}

		static void Remove(Object obj)
		{
			pending.Remove(obj);
			if (obj is Component component)
			{
				component.gameObject.components.Remove(component);
				return;
			}
			var root = (GameObject)obj;
			root.transform.parent?.children.Remove(root.transform);
			foreach (var o in Tree(root).ToList())
			{
				o.destroyed = true;
				objects.Remove(o);
			}
		}
	}
}
