// Stand-in for the Unity engine (UnityEngine, not rebuilt here): Object, GameObject and the
// component base classes, with only the members that the game, the example and the tests call.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>
		/// Copies a GameObject with its components (field by field) and its children, as an active
		/// root of the loaded scene named "name(Clone)".
		/// </summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject copy = (original as GameObject).Copy(null);
			copy.name = original.name + "(Clone)";
			copy.SetActive(true);
			copy.transform.localPosition = position;
			copy.transform.rotation = rotation;
			return copy as T;
		}

		/// <summary>
		/// Takes the object and its children out of the scene at the end of the frame, or that many
		/// seconds later.
		/// </summary>
		public static void Destroy(Object obj, float t = 0f)
		{
			Player.Destroy(obj as GameObject, t);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		public Transform transform;
		internal List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Player.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			active = value;
		}

		public T GetComponent<T>()
		{
			foreach (Component component in components)
			{
				if (component is T found)
				{
					return found;
				}
			}
			return default(T);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			if (typeof(T) == typeof(Rigidbody2D) && GetComponent<Rigidbody2D>() != null)
			{
				// As in Unity, an object holds one Rigidbody2D: a second is not added.
				Debug.Log(name + " already has a Rigidbody2D");
				return null;
			}
			T component = new T();
			component.gameObject = this;
			if (component is Transform replacement)
			{
				// A RectTransform takes the plain Transform's place; it is added before the object
				// gets a parent or children.
				components.Remove(transform);
				transform = replacement;
			}
			components.Add(component);
			return component;
		}

		/// <summary>The first active object of the loaded scene with that name.</summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject found in Player.objects)
			{
				if (found.name == name && found.activeInHierarchy)
				{
					return found;
				}
			}
			return null;
		}

		/// <summary>Calls the method of that name, public or not, on every script of the object.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToArray())
			{
				if (component is MonoBehaviour behaviour)
				{
					behaviour.Call(methodName, value);
				}
			}
		}

		internal GameObject Copy(Transform parent)
		{
			GameObject copy = new GameObject(name);
			copy.tag = tag;
			copy.layer = layer;
			copy.active = active;
			copy.components.Clear();
			foreach (Component component in components)
			{
				Component part = component.CopyTo(copy);
				copy.components.Add(part);
				if (part is Transform copiedTransform)
				{
					copy.transform = copiedTransform;
				}
			}
			copy.transform.Attach(parent);
			for (int i = 0; i < transform.childCount; i++)
			{
				transform.GetChild(i).gameObject.Copy(copy.transform);
			}
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		internal virtual Component CopyTo(GameObject owner)
		{
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke(string methodName, float time)
		{
			Player.Schedule(this, time, () => Call(methodName, null));
		}

		/// <summary>Runs the routine up to its first yield; each WaitForSeconds resumes it that much later.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				Player.Schedule(this, ((WaitForSeconds)routine.Current).seconds, () => StartCoroutine(routine));
			}
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}

		/// <summary>Finds the script's own method by name, private ones too, as Unity does.</summary>
		internal void Call(string methodName, object value)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
			{
				object[] arguments = method.GetParameters().Length == 0 ? null : new object[] { value };
				method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, arguments, null);
			}
		}

		internal override Component CopyTo(GameObject owner)
		{
			MonoBehaviour copy = (MonoBehaviour)base.CopyTo(owner);
			copy.started = false;
			return copy;
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
