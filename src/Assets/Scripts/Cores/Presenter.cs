/*
 * Base MonoBehaviour that turns Awake and OnDestroy into overridable no-op hooks, which
 * WebProcessor overrides.
 */
using Assets.Scripts.Cores.Commands;
using UnityEngine;

namespace Assets.Scripts.Cores
{
	public abstract class Presenter : MonoBehaviour
	{
		protected Presenter() { }

		protected virtual void OnDestroy()
		{
		}

		protected virtual void Awake() { }
	}
}
