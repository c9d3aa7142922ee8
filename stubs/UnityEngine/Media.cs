// Stand-in for Unity: sound, particles and art. Nothing is heard or drawn: sources keep their state and print a line.
namespace UnityEngine
{
	public class AudioClip : Object { }
	public class Material : Object { }
	public class Texture : Object { }
	public class Sprite : Object { }

	public static class AudioListener
	{
		public static bool pause;
	}

	public class AudioSource : Component
	{
		public bool mute;
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; Debug.Log("sound: " + name + " plays"); }
		public void Pause() { isPlaying = false; Debug.Log("sound: " + name + " pauses"); }
		public void PlayOneShot(AudioClip clip, float volume) { Debug.Log("sound: " + name + " plays " + clip?.name); }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { Debug.Log("sound: " + clip?.name + " at " + position); }
		internal override string Describe() { return isPlaying ? " (playing)" : ""; }
	}

	public class ParticleSystem : Component
	{
		bool playing;
		public void Play() { playing = true; Debug.Log("particles: " + name + " play"); }
		internal override string Describe() { return playing ? " (playing)" : ""; }
	}

	public class Renderer : Component
	{
		public Material material;
		/// <summary>
		/// Reading material here gives the assigned object itself, unlike Unity, which hands each
		/// renderer its own copy on first read.
		/// </summary>
		internal override string Describe() { return " material=" + material?.name; }
	}
}
