// Stand-in for Unity's AudioSource: no sound; it only records that it was told to play.
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void PlayOneShot(AudioClip clip)
		{
			isPlaying = true;
		}
	}
}
