// Stand-in for the Steam client API's Callback<T> (Steamworks): a handler registered for one kind
// of callback until SteamAPI.Shutdown.
namespace Steamworks
{
	public sealed class Callback<T>
	{
		public delegate void DispatchDelegate(T param);

		internal DispatchDelegate m_func;

		public static Callback<T> Create(DispatchDelegate func)
		{
			Callback<T> callback = new Callback<T>();
			callback.m_func = func;
			SteamAPI.s_handlers.Add(callback);
			return callback;
		}
	}
}
