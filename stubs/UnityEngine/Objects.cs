// Stand-in for the Unity engine's object model (Unity is not to be had here): only the members the
// scripts in src/ call, doing what Unity does with them.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static Object Instantiate(Object original)
		{
			// Unity copies the whole object with its components and children; here only a
			// GameObject is accepted, and only its name, local position and scale carry over.
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localScale = source.transform.localScale;
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public bool active
		{
			get { return gameObject.active; }
			set { gameObject.active = value; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine(routine);
			Engine.Resume(coroutine);
			return coroutine;
		}

		public Coroutine StartCoroutine(string methodName)
		{
			return StartCoroutine((IEnumerator)Engine.Send(this, methodName));
		}
	}

	public class GameObject : Object
	{
		public bool active = true;
		public readonly Transform transform;
		readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => o.active && o.name == name);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			component.name = name;
			components.Add(component);
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour != null) {
				Engine.behaviours.Add(behaviour);
				Engine.Send(behaviour, "Awake");
				Engine.Send(behaviour, "OnEnable");
			}
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
				if (component is T)
					return (T)component;
			return null;
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent
		{
			get { return parentTransform; }
			set {
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				// Unlike Unity, which keeps the world position on reparenting, localPosition stays
				// as it was.
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
			}
		}

		public Transform Find(string name)
		{
			// Only direct children with that exact name match; Unity also takes a path such as
			// a/b.
			return children.Find(c => c.name == name);
		}
	}

	public class Renderer : Component
	{
		public Material[] materials;
	}

	public class Material : Object
	{
		public Color color = new Color(1, 1, 1);
	}

	public class Animator : Behaviour
	{
		public readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value)
		{
			bools[name] = value;
		}

		public bool GetBool(string name)
		{
			bool value;
			return bools.TryGetValue(name, out value) && value;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public readonly List<AudioClip> played = new List<AudioClip>();

		public void Play()
		{
			// Unlike Unity, no sound plays: the clip is only recorded in played.
			played.Add(clip);
		}

		public void PlayOneShot(AudioClip clip)
		{
			played.Add(clip);
		}
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUISkin : Object
	{
		public GUIStyle button = new GUIStyle();
		public GUIStyle box = new GUIStyle();
	}

	public static class GUI
	{
		public static GUISkin skin;
		public static Matrix4x4 matrix;

		public static bool Button(Rect position, string text)
		{
			Engine.controls.Add(new Control(skin, position, text, true));
			float[] click = Engine.click;
			if (click == null || click[0] < position.x || click[0] >= position.x + position.width
				|| click[1] < position.y || click[1] >= position.y + position.height)
				return false;
			Engine.click = null;
			return true;
		}

		public static void Box(Rect position, string text)
		{
			Engine.controls.Add(new Control(skin, position, text, false));
		}
	}
}
