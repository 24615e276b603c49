using System;
using UnityEngine;

/// <summary>
/// Holds whether the mission is complete; triggerSwordMen reports it every frame.
/// </summary>
[Serializable]
public class GameController : MonoBehaviour
{
	[NonSerialized]
	public static bool missionComplete;
}
