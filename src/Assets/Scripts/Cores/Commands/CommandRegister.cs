/*
 * Keeps static callback lists keyed by command type. Send calls each callback registered for the
 * command's exact runtime type, in registration order, and ignores a command that has none.
 */
using System;
using System.Collections.Generic;

namespace Assets.Scripts.Cores.Commands
{
	public static class CommandRegister
	{
		private static readonly Dictionary<Type, List<Action<Command>>> _callbacks = new Dictionary<Type, List<Action<Command>>>();

		public static void AddCallback<T>(Action<Command> callback)
		{
			List<Action<Command>> list;
			if (!_callbacks.TryGetValue(typeof(T), out list))
			{
				list = new List<Action<Command>>();
				_callbacks.Add(typeof(T), list);
			}
			list.Add(callback);
		}

		// Hands the command to every callback registered for its type.
		public static void Send(Command command)
		{
			List<Action<Command>> list;
			if (!_callbacks.TryGetValue(command.GetType(), out list))
				return;

			// The copy lets a callback register others during a send; those run from the next
			// send.
			foreach (var callback in list.ToArray())
				callback(command);
		}
	}
}
