// Stand-in for the Unity engine: a sound player that only keeps its state (no audio output).
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }

		public float volume { get; set; } = 1f;

		public bool loop { get; set; }

		public bool isPlaying { get; private set; }

		public void Play()
		{
			this.isPlaying = this.clip != null;
		}

		public void Stop()
		{
			this.isPlaying = false;
		}
	}
}
