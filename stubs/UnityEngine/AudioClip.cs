// Stand-in for the engine's (Unity's) AudioClip: a named placeholder, no sound data.
namespace UnityEngine;

public class AudioClip : Object
{
}
