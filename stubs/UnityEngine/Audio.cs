// Stand-in for UnityEngine's audio: no sound is made; AudioSource holds its clip, volume and loop and knows
// whether it plays (a clip plays for its length); each played clip is written to Engine.Log when AudioSource.Verbose.
namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length = 1;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop;
		bool playing;
		float started;

		public static bool Verbose;

		public bool isPlaying { get { return playing && clip != null && (loop || Time.time - started < clip.length); } }
		public void Play()
		{
			if (clip == null) return;
			playing = true; started = Time.time;
			Played(clip);
		}
		public void Stop() { playing = false; }
		public void PlayOneShot(AudioClip c) { PlayOneShot(c, 1); }
		/// <summary>
		/// Ignores volumeScale, which Unity applies to the shot's volume.
		/// </summary>
		public void PlayOneShot(AudioClip c, float volumeScale) { if (c != null) Played(c); }

		void Played(AudioClip c)
		{
			if (Verbose) Engine.Log("[sound] " + c.name);
		}
	}
}
