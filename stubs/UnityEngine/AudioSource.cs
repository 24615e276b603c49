// Stand-in for the engine's (Unity's) AudioSource: no sound is played; a clip played at a point is logged.
namespace UnityEngine;

public class AudioSource : Behaviour
{
	public float volume = 1;

	public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume = 1)
	{
		Engine.Write("PlayClipAtPoint " + clip?.name + " " + volume);
	}
}
