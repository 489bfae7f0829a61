/*
 * A stand-in of the Unity engine, not the engine: objects, components, the scene and its frame loop,
 * with only the members that the scene's scripts and the host in example/ call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		/// <summary>
		/// Copies the object with its children and their components into the scene; fields that point
		/// into the original's own hierarchy are pointed at the copy's.
		/// </summary>
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			var copies = new Dictionary<Object, Object>();
			GameObject copy = original.copy(copies, null);
			foreach (Component component in copies.Values.OfType<Component>())
			{
				for (Type type = component.GetType(); type != typeof(Component); type = type.BaseType)
				{
					foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (field.GetValue(component) is Object target && copies.TryGetValue(target, out Object twin))
							field.SetValue(component, twin);
					}
				}
			}
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		/// <summary>
		/// The object leaves the scene, with its children, at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject game_object)
				Engine.doomed.Add(game_object);
		}

		public static T FindObjectOfType<T>() where T : Component
		{
			return FindObjectsOfType<T>().FirstOrDefault();
		}

		public static T[] FindObjectsOfType<T>() where T : Component
		{
			return Engine.scene.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().ToArray();
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		bool active_self = true;

		/// <summary>
		/// A new object is in the scene; a Transform type among the components becomes its transform.
		/// </summary>
		public GameObject(string name, params Type[] types)
		{
			this.name = name;
			Type transform_type = types.FirstOrDefault(t => typeof(Transform).IsAssignableFrom(t)) ?? typeof(Transform);
			transform = (Transform)add(transform_type);
			foreach (Type type in types.Where(t => t != transform_type))
				add(type);
			Engine.scene.Add(this);
		}

		public bool activeSelf { get { return active_self; } }

		public bool activeInHierarchy
		{
			get { return active_self && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public bool active
		{
			get { return active_self; }
			set { active_self = value; }
		}

		public void SetActive(bool value)
		{
			active_self = value;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public void SendMessage(string method_name)
		{
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
				behaviour.call(method_name);
		}

		public static GameObject Find(string name)
		{
			return Engine.scene.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.scene.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
		}

		Component add(Type type)
		{
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		internal GameObject copy(Dictionary<Object, Object> copies, Transform parent)
		{
			var twin = new GameObject(name) { tag = tag, active_self = active_self };
			twin.components.Clear();
			foreach (Component component in components)
			{
				Component clone = component.clone(twin);
				twin.components.Add(clone);
				copies[component] = clone;
			}
			copies[this] = twin;
			twin.transform = (Transform)copies[transform];
			twin.transform.children = new List<Transform>();
			twin.transform.parent_transform = parent;
			if (parent != null)
				parent.children.Add(twin.transform);
			foreach (Transform child in transform.children)
				child.gameObject.copy(copies, twin.transform);
			return twin;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		internal Component clone(GameObject owner)
		{
			var twin = (Component)MemberwiseClone();
			twin.gameObject = owner;
			if (twin is MonoBehaviour behaviour)
				behaviour.started = false;
			return twin;
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>
		/// Calls the method, private ones too, once that much scaled game time has passed.
		/// </summary>
		public void Invoke(string method_name, float time)
		{
			Engine.invokes.Add(new Engine.invoke { target = this, method = method_name, time_left = time });
		}

		/// <summary>
		/// Calls a message such as Start or Update, if the script has it; what it throws is written to
		/// standard error, and the frame goes on.
		/// </summary>
		internal void call(string method_name)
		{
			MethodInfo method = GetType().GetMethod(method_name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			try
			{
				method?.Invoke(this, null);
			}
			catch (TargetInvocationException e)
			{
				Engine.report(GetType().Name + "." + method_name + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
		}
	}

	public class Transform : Component
	{
		internal Transform parent_transform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public int childCount { get { return children.Count; } }

		/// <summary>
		/// Setting the parent keeps the world position and rotation.
		/// </summary>
		public Transform parent
		{
			get { return parent_transform; }
			set
			{
				Vector3 world_position = position;
				Quaternion world_rotation = rotation;
				parent_transform?.children.Remove(this);
				parent_transform = value;
				value?.children.Add(this);
				position = world_position;
				rotation = world_rotation;
			}
		}

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}
	}

	/// <summary>
	/// The host's side of the engine: the scene's objects and the frame loop.
	/// </summary>
	public static class Engine
	{
		internal class invoke
		{
			public MonoBehaviour target;
			public string method;
			public float time_left;
		}

		internal static List<GameObject> scene = new List<GameObject>();
		internal static List<GameObject> doomed = new List<GameObject>();
		internal static List<invoke> invokes = new List<invoke>();
		static string last_error;
		static bool reported;

		/// <summary>
		/// An empty scene at the start of a run, with time running; the scene before it is unloaded.
		/// </summary>
		public static void reset()
		{
			foreach (GameObject game_object in scene)
				destroyed(game_object);
			scene.Clear();
			doomed.Clear();
			invokes.Clear();
			Time.timeScale = 1;
			Input.gyro = new Gyroscope();
		}

		/// <summary>
		/// Takes the object and its children out of the scene, as the editor keeps a prefab.
		/// </summary>
		public static void make_prefab(GameObject prefab)
		{
			scene.Remove(prefab);
			foreach (Transform child in prefab.transform.children)
				make_prefab(child.gameObject);
		}

		/// <summary>
		/// One frame: Start for each script before its first Update, FixedUpdate while time runs,
		/// Update for scripts on active objects in creation order, due Invoke calls, then the destroyed
		/// objects leave, with OnDestroy.
		/// </summary>
		public static void frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			List<MonoBehaviour> live = scene.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour behaviour in live.Where(b => !b.started))
			{
				behaviour.started = true;
				behaviour.call("Start");
			}
			foreach (string message in Time.timeScale > 0 ? new[] { "FixedUpdate", "Update" } : new[] { "Update" })
			{
				foreach (MonoBehaviour behaviour in live.Where(b => b.gameObject.activeInHierarchy))
					behaviour.call(message);
			}
			foreach (invoke due in invokes.ToList())
			{
				due.time_left -= Time.deltaTime;
				if (due.time_left > 0)
					continue;
				invokes.Remove(due);
				if (scene.Contains(due.target.gameObject))
					due.target.call(due.method);
			}
			foreach (GameObject game_object in doomed)
			{
				game_object.transform.parent?.children.Remove(game_object.transform);
				remove(game_object);
			}
			doomed.Clear();
			if (!reported)
				last_error = null;
			reported = false;
		}

		static void remove(GameObject game_object)
		{
			destroyed(game_object);
			scene.Remove(game_object);
			foreach (Transform child in game_object.transform.children)
				remove(child.gameObject);
		}

		/// <summary>
		/// OnDestroy for each script of the object that has started.
		/// </summary>
		static void destroyed(GameObject game_object)
		{
			foreach (MonoBehaviour behaviour in game_object.components.OfType<MonoBehaviour>().Where(b => b.started))
				behaviour.call("OnDestroy");
		}

		/// <summary>
		/// Writes a script's error to standard error; the same error frame after frame is written once.
		/// </summary>
		internal static void report(string error)
		{
			if (error != last_error)
				Console.Error.WriteLine("error in " + error);
			last_error = error;
			reported = true;
		}
	}
}
