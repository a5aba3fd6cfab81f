// Stand-in for the Unity engine's object model (Unity can't run here): objects, components,
// transforms and behaviours with coroutines, holding only what the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static Object Instantiate(Object original)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localScale = source.transform.localScale;
			copy.tag = source.tag;
			foreach (Component c in source.components.Skip(1))
				copy.Attach((Component)c.MemberwiseClone());
			return copy;
		}

		public static void Destroy(Object obj) { Engine.destroyed.Add(obj); }

		internal virtual void Remove() { }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type type;
		public RequireComponent(Type type) { this.type = type; }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		public readonly Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value) { activeSelf = value; }

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Any(r.type.IsInstanceOfType)) AddComponent(r.type);
			return Attach((Component)Activator.CreateInstance(type));
		}

		internal Component Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour b) Engine.Added(b);
			return c;
		}

		public static GameObject Find(string name) { return Engine.objects.Find(o => o.activeInHierarchy && o.name == name); }

		public static GameObject FindGameObjectWithTag(string tag) { return Engine.objects.Find(o => o.activeInHierarchy && o.tag == tag); }

		internal override void Remove()
		{
			foreach (Transform child in transform) child.gameObject.Remove();
			transform.parent = null;
			Engine.objects.Remove(this);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		internal override void Remove() { gameObject.components.Remove(this); }
	}

	public class Transform : Component, IEnumerable
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		Transform parentTransform;
		List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public void Translate(float x, float y, float z) { localPosition += new Vector3(x, y, z); }

		public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		List<IEnumerator> routines = new List<IEnumerator>();
		Dictionary<IEnumerator, float> waits = new Dictionary<IEnumerator, float>();

		public static void print(object message) { Console.WriteLine(message); }

		public void StartCoroutine(IEnumerator routine)
		{
			routines.Add(routine);
			Step(routine);
		}

		void Step(IEnumerator routine)
		{
			if (routine.MoveNext()) waits[routine] = routine.Current is WaitForSeconds w ? w.seconds : 0;
			else routines.Remove(routine);
		}

		/// <summary>Resumes each coroutine whose wait, counted in scaled time, is over.</summary>
		internal void Resume()
		{
			foreach (IEnumerator routine in routines.ToList())
			{
				waits[routine] -= Time.deltaTime;
				if (waits[routine] <= 0.0001f) Step(routine);
			}
		}
	}
}
