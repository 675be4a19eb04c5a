// Stand-in for the Unity engine's objects, components and transforms (the engine can't run here).
// Host is the engine's part: it keeps the scene and runs the scripts' messages.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>Copies the object with its components and children into the scene; their Awake runs now.</summary>
		public static Object Instantiate(Object original) => Host.Copy(original, null);

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) =>
			Host.Copy(original, t => { t.position = position; t.rotation = rotation; });

		/// <summary>Removes the object, with its children, at the end of the frame.</summary>
		public static void Destroy(Object obj) => Host.Destroy(obj, 0);

		/// <summary>Removes the object t seconds from now; of several calls the earliest time counts.</summary>
		public static void Destroy(Object obj, float t) => Host.Destroy(obj, t);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public AudioSource audio => GetComponent<AudioSource>();
		public Camera camera => GetComponent<Camera>();
		public Renderer renderer => GetComponent<Renderer>();
		public Animation animation => gameObject.animation;

		public Component GetComponent(Type type) => gameObject.GetComponent(type);
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		/// <summary>A disabled script gets no Update, FixedUpdate, LateUpdate or OnGUI.</summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public static void print(object message) => Console.WriteLine(message);
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();
		internal bool prefab;
		internal bool destroyed;

		/// <summary>A new object in the scene; its scripts wake on the next frame step.</summary>
		public GameObject(string name)
		{
			this.name = name;
			components.Add(new Transform { gameObject = this });
			Host.objects.Add(this);
		}

		public Transform transform => (Transform)components[0];
		public Animation animation => GetComponent<Animation>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();

		/// <summary>In the scene: not destroyed, and not part of a prefab.</summary>
		internal bool live => !destroyed && (transform.parent == null ? !prefab : transform.parent.gameObject.live);

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		public static GameObject[] FindGameObjectsWithTag(string tag) => Host.objects.Where(o => o.live && o.tag == tag).ToArray();

		public static GameObject Find(string name) => Host.objects.FirstOrDefault(o => o.live && o.name == name);

		/// <summary>Calls the named message on each script of this object, as the engine does for contacts and a weapon's ApplyDamage.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var script in components.OfType<MonoBehaviour>().ToList())
				Host.Send(script, methodName, value == null ? new object[0] : new[] { value });
		}
	}

	public class Transform : Component
	{
		internal Vector3 localPosition;
		internal Quaternion localRotation = Quaternion.identity;
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		/// <summary>Setting it keeps the world pose; null unparents.</summary>
		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 worldPosition = position;
				Quaternion worldRotation = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = worldPosition;
				rotation = worldRotation;
			}
		}

		public Vector3 position
		{
			get => parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition;
			set => localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
		}

		public Quaternion rotation
		{
			get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
			set => localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
		}

		public Vector3 eulerAngles => rotation.eulerAngles;
		public Vector3 forward => rotation * Vector3.forward;
		public int childCount => children.Count;

		public Transform GetChild(int index) => children[index];
		public Transform Find(string name) => children.Find(c => c.gameObject.name == name);

		public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));
		public void Translate(Vector3 translation) => position = position + rotation * translation;

		public void Rotate(float x, float y, float z) => Rotate(x, y, z, Space.Self);

		public void Rotate(float x, float y, float z, Space relativeTo) =>
			rotation = relativeTo == Space.Self ? rotation * Quaternion.Euler(x, y, z) : Quaternion.Euler(x, y, z) * rotation;

		public Vector3 InverseTransformPoint(Vector3 point) => Quaternion.Inverse(rotation) * (point - position);
		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
	}
}
