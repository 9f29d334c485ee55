// Stand-in for the Unity engine: the scene's objects, their components and the messages the scripts
// receive. Plain, but each member the scripts call does its real work.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		// True when the object exists, as scripts test it with if (died).
		public static implicit operator bool(Object exists)
		{
			return !ReferenceEquals(exists, null);
		}

		// A copy named "NAME(Clone)" at position, with a copy of each component; it takes part in
		// the loop from the next frame on.
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			var copy = new GameObject(original.name + "(Clone)");
			copy.tag = original.tag;
			copy.transform.position = position;
			foreach (var component in original.components)
			{
				if (component is Transform)
					continue;
				var clone = (Component)component.MemberwiseClone();
				clone.isAwake = clone.isStarted = false;
				copy.Add(clone);
			}
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			PlayerLoop.scene.Add(this);
		}

		internal void Add(Component component)
		{
			component.gameObject = this;
			components.Add(component);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T();
			Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (var component in components)
				if (component is T found)
					return found;
			return default(T);
		}

		public bool CompareTag(string tag)
		{
			return this.tag == tag;
		}

		// Inactive objects get no messages and are not found.
		public void SetActive(bool value)
		{
			if (active == value)
				return;
			active = value;
			foreach (var behaviour in Behaviours())
				if (behaviour.isAwake && behaviour.enabled)
					PlayerLoop.Send(behaviour, value ? "OnEnable" : "OnDisable");
		}

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			foreach (var behaviour in Behaviours())
				PlayerLoop.Send(behaviour, methodName, value);
		}

		internal MonoBehaviour[] Behaviours()
		{
			return components.OfType<MonoBehaviour>().ToArray();
		}

		public static GameObject Find(string name)
		{
			return PlayerLoop.scene.Find(o => o.active && o.name == name);
		}

		public static GameObject FindWithTag(string tag)
		{
			return PlayerLoop.scene.Find(o => o.active && o.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return PlayerLoop.scene.FindAll(o => o.active && o.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		internal bool isAwake, isStarted;

		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		// Unity 4 shortcuts to the object's components.
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		// What `show` prints of this component, or null when it shows nothing.
		internal virtual string Shown()
		{
			return null;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value)
					return;
				isEnabled = value;
				if (isAwake && gameObject.active)
					PlayerLoop.Send(this, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		// Calls methodName on this behaviour once time seconds of game time have passed.
		public void Invoke(string methodName, float time)
		{
			PlayerLoop.invokes.Add(new PlayerLoop.Invocation { target = this, method = methodName, due = Time.time + time });
		}
	}

	public enum SendMessageOptions { DontRequireReceiver }

	public sealed class ExecuteInEditMode : System.Attribute { }

	public sealed class SerializeField : System.Attribute { }
}
