// Stand-in for Unity's UnityEngine.Object (the engine is not rebuilt here).
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		public static implicit operator bool(Object exists) => exists is not null && !exists.destroyed;

		public static void Destroy(Object obj) => StandIn.pending.Add(obj);

		public static void DontDestroyOnLoad(Object target)
		{
			(target as GameObject ?? ((Component)target).gameObject).keep = true;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (var go in StandIn.objects)
			{
				if (!go.activeInHierarchy)
					continue;
				if (go is T g)
					return g;
				foreach (var c in go.components)
					if (c is T t)
						return t;
			}
			return null;
		}

		public static Object Instantiate(Object original)
		{
			if (original is Component comp)
			{
				var clone = (GameObject)Instantiate(comp.gameObject);
				return clone.components[comp.gameObject.components.IndexOf(comp)];
			}
			if (original is not GameObject source)
				return (Object)original.MemberwiseClone();
			var map = new Dictionary<Object, Object>();
			var root = Copy(source, map);
			foreach (var made in map.Values)
				if (made is Component c and not Transform)
					Remap(c, map);
			if (root.activeSelf)
				StandIn.Wake(root);
			return root;
		}

		public static Object Instantiate(Object original, Transform parent)
		{
			var clone = Instantiate(original);
			(clone as GameObject ?? ((Component)clone).gameObject).transform.SetParent(parent);
			return clone;
		}

		const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		static IEnumerable<FieldInfo> AllFields(Type type)
		{
			for (var t = type; t != null; t = t.BaseType)
				foreach (var f in t.GetFields(Fields))
					yield return f;
		}

		static GameObject Copy(GameObject source, Dictionary<Object, Object> map)
		{
			// Each copy keeps its source's name; Unity's Instantiate adds "(Clone)" to the root's
			// name.
			var go = new GameObject(source.name) { active = source.active };
			Transform from = source.transform, to = go.transform;
			to.localPosition = from.localPosition;
			to.localScale = from.localScale;
			to.localEulerAngles = from.localEulerAngles;
			map[source] = go;
			map[from] = to;
			foreach (var c in source.components)
			{
				if (c is Transform)
					continue;
				var n = (Component)RuntimeHelpers.GetUninitializedObject(c.GetType());
				// Every instance field, public or private, is copied by reference here; Unity
				// copies through serialization, so non-serialized fields are not carried over and
				// serialized lists are duplicated.
				foreach (var f in AllFields(c.GetType()))
					f.SetValue(n, f.GetValue(c));
				n.gameObject = go;
				if (n is MonoBehaviour b)
					b.awoken = b.started = false;
				go.components.Add(n);
				map[c] = n;
			}
			foreach (var child in from.children)
				Copy(child.gameObject, map).transform.Attach(to);
			return go;
		}

		static void Remap(Component c, Dictionary<Object, Object> map)
		{
			foreach (var f in AllFields(c.GetType()))
			{
				object value = f.GetValue(c);
				if (value is Object o && map.TryGetValue(o, out var mapped))
					f.SetValue(c, mapped);
				else if (value is Array a && a.Rank == 1 && (a.GetType().GetElementType() == typeof(GameObject) || typeof(Component).IsAssignableFrom(a.GetType().GetElementType())))
				{
					var copy = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
					for (int i = 0; i < a.Length; i++)
						copy.SetValue(a.GetValue(i) is Object e && map.TryGetValue(e, out var m) ? m : a.GetValue(i), i);
					f.SetValue(c, copy);
				}
			}
		}
	}
}
