// Stand-in for the Steam client API's GameOverlayActivated_t callback (Steamworks).
namespace Steamworks
{
	public struct GameOverlayActivated_t
	{
		public byte m_bActive;
	}
}
