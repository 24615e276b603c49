// Stand-in for the engine's (Unity's) Texture2D: a named blank placeholder for the missing art.
namespace UnityEngine;

public class Texture2D : Object
{
}
