using System;
using UnityEngine;

/// <summary>
/// Holds the fire button's shared flags: moveaway reads stagExcited, swordHit resets the others.
/// </summary>
[Serializable]
public class FireButton : MonoBehaviour
{
	[NonSerialized]
	public static bool stagExcited;
	[NonSerialized]
	public static bool general;
	[NonSerialized]
	public static bool check;
	[NonSerialized]
	public static bool isSpeedOne;
}
