// A plain stand-in for the Unity engine: its objects, components and scene, with only the members
// that the project's scripts and the example use. Unity does not run here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name { get; set; }

		// As in Unity, an object converts to false when it is null.
		public static implicit operator bool (Object o) {
			return (object)o != null;
		}
	}

	public class GameObject : Object {
		// The loaded scene's objects; Application clears it when a level loads.
		internal static List<GameObject> scene = new List<GameObject>();

		List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; }
		public Transform transform { get; private set; }

		public GameObject (string name) {
			this.name = name;
			activeSelf = true;
			scene.Add(this);
			transform = AddComponent<Transform>();
		}

		public void SetActive (bool value) {
			if (activeSelf != value)
				Console.WriteLine(name + (value ? " activated" : " deactivated"));
			activeSelf = value;
		}

		/// <summary>
		/// Gives the component's null public GUIStyle and GUISkin fields new instances, as Unity's
		/// serializer does, then calls its Awake.
		/// </summary>
		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			foreach (FieldInfo field in typeof(T).GetFields())
				if ((field.FieldType == typeof(GUIStyle) || field.FieldType == typeof(GUISkin)) && field.GetValue(component) == null)
					field.SetValue(component, Activator.CreateInstance(field.FieldType));
			Call(component, "Awake");
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>Calls the method of that name, public or private, on each of its MonoBehaviours.</summary>
		public void SendMessage (string methodName) {
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
				Call(behaviour, methodName);
		}

		static void Call (Component component, string methodName) {
			MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method != null)
				method.Invoke(component, null);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return scene.Where(o => o.activeSelf && o.tag == tag).ToArray();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component {
		public static void print (object message) {
			Console.WriteLine(message);
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute {
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString () {
			return "(" + x.ToString("0.##") + ", " + y.ToString("0.##") + ", " + z.ToString("0.##") + ")";
		}
	}

	public class Transform : Component {
		public Transform parent;
		public Vector3 position;
		public Vector3 forward = new Vector3(0, 0, 1);
	}

	[Flags]
	public enum DepthTextureMode {
		None = 0, Depth = 1
	}

	public class Camera : Component {
		// The camera that renders now; the example sets it while it renders the water.
		public static Camera current;
		public DepthTextureMode depthTextureMode;

		// The renderer's stand-in: a line says what would be rendered from where.
		public void Render () {
			Console.WriteLine("Render " + gameObject.name + " at " + transform.position + " forward " + transform.forward);
		}
	}

	public class AudioSource : Component {
		// Plays from the start, as Unity's playOnAwake does.
		public bool isPlaying = true;

		public void Play () {
			Set(true, "plays");
		}

		public void Stop () {
			Set(false, "stopped");
		}

		void Set (bool playing, string what) {
			if (isPlaying != playing)
				Console.WriteLine("Audio of " + gameObject.name + " " + what);
			isPlaying = playing;
		}
	}
}
