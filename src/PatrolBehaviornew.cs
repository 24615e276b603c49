using System;
using UnityEngine;

/// <summary>
/// A creature's patrol, switched on and off by moveaway and triggerTemple2.
/// </summary>
[Serializable]
public class PatrolBehaviornew : MonoBehaviour
{
}
