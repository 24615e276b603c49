// Stand-in for the engine's (Unity's) AndroidActivityIndicatorStyle: written from this game's calls.
namespace UnityEngine;

public enum AndroidActivityIndicatorStyle
{
	Large
}
