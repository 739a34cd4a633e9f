using System;
using System.Collections.Generic;
using Assets.Scripts.Cores.Interfaces;
using UnityEngine;

namespace Assets.Scripts.Cores
{
	public static class Core
	{
		// The one T of the scene; when there is none, it is made on a new GameObject kept across scene loads.
		public static class Presenter
		{
			public static T Get<T>() where T : Cores.Presenter
			{
				T presenter = UnityEngine.Object.FindObjectOfType<T>();
				if (presenter)
					return presenter;

				GameObject go = new GameObject(typeof(T).Name);
				UnityEngine.Object.DontDestroyOnLoad(go);
				presenter = go.AddComponent<T>();

				IInitializer initializer = presenter as IInitializer;
				if (initializer != null)
					initializer.Initialize();

				return presenter;
			}
		}

		public static class Singleton
		{
			private static readonly Dictionary<Type, object> _instances = new Dictionary<Type, object>();

			public static T Get<T>() where T : new()
			{
				object instance;
				if (!_instances.TryGetValue(typeof(T), out instance))
				{
					instance = new T();
					_instances.Add(typeof(T), instance);
				}
				return (T)instance;
			}
		}
	}
}
