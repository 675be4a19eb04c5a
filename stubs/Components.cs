// Stand-in for the Unity engine's built-in components, input, GUI and timing (the engine can't run
// here). What the engine would show or play is recorded in Host for the example and the tests.
using System;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float drag;
		public bool useGravity = true;
		internal Vector3 force;

		/// <summary>A force in world axes, acting on the next physics step (mass 1).</summary>
		public void AddForce(float x, float y, float z) => force = force + new Vector3(x, y, z);

		/// <summary>A force in the object's own axes.</summary>
		public void AddRelativeForce(float x, float y, float z) => force = force + transform.rotation * new Vector3(x, y, z);
	}

	public class AudioSource : Behaviour
	{
		public float pitch = 1;
		public float volume = 1;

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Host.clipsPlayed.Add(clip);
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) => Host.clipsPlayed.Add(clip);
	}

	public class AudioClip : Object
	{
	}

	public class Camera : Behaviour
	{
		float[] distances = new float[32];

		/// <summary>One far distance per layer, copied on set; 0 keeps the far plane.</summary>
		public float[] layerCullDistances
		{
			get => (float[])distances.Clone();
			set => distances = (float[])value.Clone();
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		/// <summary>Set by the host: whether any camera sees it.</summary>
		public bool isVisible;
	}

	public class Animation : Behaviour
	{
		public bool isPlaying = true;

		public void Stop() => isPlaying = false;
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
	}

	public class ParticleAnimator : Component
	{
		public float damping = 1;
	}

	public class GUITexture : Behaviour
	{
	}

	public class CharacterController : Component
	{
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		/// <summary>A contact with another object, delivered by the host.</summary>
		public Collision(GameObject other) { gameObject = other; }

		public GameObject gameObject { get; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public RequireComponent(Type requiredComponent) { }
	}

	public static class Application
	{
		/// <summary>Scenes are not written here: the index is recorded in Host.levelsLoaded.</summary>
		public static void LoadLevelAdditive(int index) => Host.levelsLoaded.Add(index);
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 480;
	}

	public static class Time
	{
		public static float deltaTime => Host.step;
		public static int frameCount => Host.frame;
	}

	public class GUIStyle
	{
	}

	public class GUISkin
	{
		public GUIStyle verticalSliderThumb;
	}

	/// <summary>Immediate-mode GUI; the press is the one the host set for this frame.</summary>
	public static class GUI
	{
		public static GUISkin skin = new GUISkin();

		public static void Label(Rect position, string text) => Host.drawn.Add(text);
		public static void Box(Rect position, string text) => Host.drawn.Add(text);

		public static bool Button(Rect position, string text) => Pressed(position);

		/// <summary>The value at the press's height (top of the rect is topValue) when pressed inside, else value.</summary>
		public static float VerticalSlider(Rect position, float value, float topValue, float bottomValue) =>
			Pressed(position) ? Mathf.Lerp(topValue, bottomValue, (Host.press.Value.y - position.y) / position.height) : value;

		static bool Pressed(Rect position) => Host.press is Vector2 p && position.Contains(p);
	}
}
