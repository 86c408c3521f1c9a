// Stand-in for the Steam client API (Steamworks): the client is this process. Init opens a session
// with no achievements yet, RunCallbacks hands queued callbacks to the registered Callback<T>
// handlers, Shutdown drops the session. QueueCallback is the host's own call, for what the Steam
// client would report (such as the overlay opening).
using System;
using System.Collections.Generic;

namespace Steamworks
{
	public static class SteamAPI
	{
		internal static bool s_running;
		internal static List<object> s_handlers = new List<object>();
		static Queue<Action> s_queue = new Queue<Action>();

		public static bool Init()
		{
			s_running = true;
			SteamUserStats.s_achieved.Clear();
			return true;
		}

		public static void RunCallbacks()
		{
			while (s_queue.Count > 0)
			{
				s_queue.Dequeue()();
			}
		}

		public static void Shutdown()
		{
			s_running = false;
			s_handlers.Clear();
			s_queue.Clear();
		}

		public static void QueueCallback<T>(T data)
		{
			s_queue.Enqueue(delegate
			{
				foreach (object handler in s_handlers.ToArray())
				{
					Callback<T> callback = handler as Callback<T>;
					if (callback != null)
					{
						callback.m_func(data);
					}
				}
			});
		}
	}
}
