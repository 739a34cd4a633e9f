// Host and test calls that exist only in this stand-in for Unity's engine loop (Unity itself has no such class).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;

namespace UnityEngine
{
	public static class StandIn
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> routines = new List<Coroutine>();
		internal static readonly List<Object> pending = new List<Object>();
		internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
		static readonly Stopwatch watch = Stopwatch.StartNew();
		static double last;
		static int frame;

		public static bool QuitRequested { get; internal set; }

		public static void SetScreen(int width, int height)
		{
			Screen.width = width;
			Screen.height = height;
		}

		public static void RegisterScene(string name, Action build) => scenes[name] = build;

		/// <summary>
		/// Only Start, Update and coroutines run each frame here; Unity also calls FixedUpdate and
		/// LateUpdate.
		/// </summary>
		public static void RunFrame()
		{
			frame++;
			double now = watch.Elapsed.TotalSeconds;
			Time.deltaTime = (float)(now - last);
			Time.time += Time.deltaTime;
			last = now;
			var live = new List<MonoBehaviour>();
			foreach (var go in objects)
				if (go.activeInHierarchy)
					foreach (var c in go.components)
						if (c is MonoBehaviour b)
							live.Add(b);
			foreach (var b in live)
				if (!b.started && Running(b))
				{
					b.started = true;
					Send(b, "Start");
				}
			foreach (var b in live)
				if (b.started && Running(b))
					Send(b, "Update");
			foreach (var c in routines.ToArray())
				if (!c.done && c.frame < frame && (c.wait is WaitForSeconds ? Time.time >= c.resumeAt : c.wait is not Coroutine))
					Step(c);
			DestroyPending();
		}

		public static void Reset()
		{
			DestroyPending();
			while (objects.Count > 0)
				DestroyNow(objects[0]);
			pending.Clear();
			routines.Clear();
			scenes.Clear();
			PlayerPrefs.Clear();
			QuitRequested = false;
			Time.deltaTime = Time.time = 0;
			frame = 0;
			last = 0;
			watch.Restart();
		}

		static bool Running(MonoBehaviour b) => !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;

		internal static void Send(MonoBehaviour b, string message)
		{
			var key = (b.GetType(), message);
			if (!messages.TryGetValue(key, out var m))
			{
				for (var t = key.Item1; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
					m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				messages[key] = m;
			}
			// With DoNotWrapExceptions an exception from a message leaves RunFrame and skips the
			// remaining behaviours, unlike Unity, which logs it and goes on.
			m?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		internal static void Awaken(MonoBehaviour b)
		{
			if (!b.awoken)
			{
				b.awoken = true;
				Send(b, "Awake");
			}
			if (b.enabled)
				Send(b, "OnEnable");
		}

		internal static void Wake(GameObject go)
		{
			foreach (var c in go.components.ToArray())
				if (c is MonoBehaviour b)
					Awaken(b);
			foreach (var child in go.transform.children.ToArray())
				if (child.gameObject.activeSelf)
					Wake(child.gameObject);
		}

		internal static void Changed(GameObject go, bool was)
		{
			if (!was && go.activeInHierarchy)
				Wake(go);
			else if (was && !go.activeInHierarchy)
				Stop(c => !c.owner.gameObject.activeInHierarchy);
		}

		internal static void Stop(Predicate<Coroutine> which)
		{
			foreach (var c in routines)
				if (which(c))
					c.done = true;
			routines.RemoveAll(c => c.done);
		}

		internal static void Step(Coroutine c)
		{
			while (!c.done)
			{
				bool more;
				try
				{
					more = c.routine.MoveNext();
				}
				catch
				{
					c.done = true;
					routines.Remove(c);
					// A coroutine that throws ends and the exception reaches its caller here,
					// whereas Unity logs it and only stops that coroutine.
					throw;
				}
				if (!more)
				{
					c.done = true;
					routines.Remove(c);
					if (c.waiter != null)
						Step(c.waiter);
					return;
				}
				c.wait = c.routine.Current;
				c.frame = frame;
				if (c.wait is WaitForSeconds w)
					c.resumeAt = Time.time + w.seconds;
				if (c.wait is Coroutine inner && !inner.done)
					inner.waiter = c;
				if (c.wait is not Coroutine { done: true })
					return;
			}
		}

		static void DestroyPending()
		{
			while (pending.Count > 0)
			{
				var o = pending[0];
				pending.RemoveAt(0);
				DestroyNow(o);
			}
		}

		internal static void DestroyNow(Object o)
		{
			if (o is null || o.destroyed)
				return;
			if (o is GameObject go)
			{
				go.transform.Attach(null);
				Kill(go);
			}
			else if (o is Component c)
			{
				c.gameObject.components.Remove(c);
				Kill(c);
			}
			else
				o.destroyed = true;
		}

		static void Kill(GameObject go)
		{
			foreach (var c in go.components.ToArray())
				Kill(c);
			foreach (var child in go.transform.children.ToArray())
				Kill(child.gameObject);
			go.destroyed = true;
			objects.Remove(go);
		}

		static void Kill(Component c)
		{
			if (c is MonoBehaviour b)
			{
				Stop(r => r.owner == b);
				if (b.awoken)
					Send(b, "OnDestroy");
			}
			c.destroyed = true;
		}
	}
}
