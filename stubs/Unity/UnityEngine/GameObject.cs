// Stand-in for Unity's UnityEngine.GameObject, Component, Transform, Behaviour and MonoBehaviour (the engine is not rebuilt here).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, keep;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			StandIn.objects.Add(this);
		}

		public Transform transform { get; }

		public bool activeSelf => active;

		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			active = value;
			StandIn.Changed(this, was);
		}

		public T GetComponent<T>()
		{
			foreach (var c in components)
				if (c is T t)
					return t;
			return default;
		}

		public T AddComponent<T>() where T : Component
		{
			var c = (T)Activator.CreateInstance(typeof(T), true);
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour b && activeInHierarchy)
				StandIn.Awaken(b);
			return c;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public override string name
		{
			get => gameObject.name;
			set => gameObject.name = value;
		}

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		public T[] GetComponentsInChildren<T>()
		{
			var found = new List<T>();
			Collect(transform, found);
			return found.ToArray();
		}

		static void Collect<T>(Transform t, List<T> found)
		{
			if (!t.gameObject.activeInHierarchy)
				return;
			foreach (var c in t.gameObject.components)
				if (c is T x)
					found.Add(x);
			foreach (var child in t.children)
				Collect(child, found);
		}
	}

	public class Transform : Component
	{
		internal Transform up;
		internal readonly List<Transform> children = new List<Transform>();

		internal Transform()
		{
		}

		/// <summary>
		/// position is just localPosition here, so parents are ignored, unlike Unity, where
		/// position is in world space.
		/// </summary>
		public Vector3 position
		{
			get => localPosition;
			set => localPosition = value;
		}

		public Vector3 localPosition { get; set; }

		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

		public Vector3 localEulerAngles { get; set; }

		public Transform parent
		{
			get => up;
			set => SetParent(value);
		}

		public int childCount => children.Count;

		public Transform GetChild(int index) => children[index];

		public void SetParent(Transform parent)
		{
			if (parent == up)
				return;
			bool was = gameObject.activeInHierarchy;
			Attach(parent);
			StandIn.Changed(gameObject, was);
		}

		internal void Attach(Transform parent)
		{
			up?.children.Remove(this);
			up = parent;
			parent?.children.Add(this);
		}

		public Transform Find(string n)
		{
			var t = this;
			foreach (var part in n.Split('/'))
				if ((t = t.children.Find(c => c.name == part)) == null)
					break;
			return t;
		}

		public void SetAsFirstSibling()
		{
			if (up == null)
				return;
			up.children.Remove(this);
			up.children.Insert(0, this);
		}

		public void DetachChildren()
		{
			foreach (var child in children.ToArray())
				child.parent = null;
		}
	}

	public class Behaviour : Component
	{
		bool on = true;

		/// <summary>
		/// Turning enabled off sends no OnDisable here, and neither does SetActive(false), unlike
		/// Unity, which calls OnDisable in both cases.
		/// </summary>
		public bool enabled
		{
			get => on;
			set
			{
				bool was = on;
				on = value;
				if (value && !was && this is MonoBehaviour b && b.awoken && gameObject.activeInHierarchy)
					StandIn.Send(b, "OnEnable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var c = new Coroutine { owner = this, routine = routine };
			StandIn.routines.Add(c);
			StandIn.Step(c);
			return c;
		}

	}
}
