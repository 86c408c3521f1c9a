// Stand-in for Unity's MovieTexture: no picture; it plays for the duration the host gives it, on
// game time.
namespace UnityEngine
{
	public class MovieTexture : Texture
	{
		float m_duration;
		float m_endTime = -1;

		public MovieTexture(float duration)
		{
			m_duration = duration;
		}

		public void Play()
		{
			m_endTime = Time.time + m_duration;
		}

		public bool isPlaying
		{
			get { return Time.time < m_endTime; }
		}
	}
}
