using System;
using UnityEngine;

/// <summary>
/// Holds the current enemy wave; targetEnableDisable only toggles targets in wave 1.
/// </summary>
[Serializable]
public class EnemyWaypointsActivation : MonoBehaviour
{
	[NonSerialized]
	public static int Wave;
}
