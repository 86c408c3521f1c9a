namespace WiiUPlugins {
	/// <summary>
	/// An object handed out by a pool: CheckOut when taken, CheckIn when given back.
	/// </summary>
	public interface PoolableObject {
		void CheckOut();
		void CheckIn();
	}
}
