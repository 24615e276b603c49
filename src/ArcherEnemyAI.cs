using System;
using UnityEngine;

/// <summary>
/// An enemy archer's attack, switched on by triggerTemple2 and triggerTemple5.
/// </summary>
[Serializable]
public class ArcherEnemyAI : MonoBehaviour
{
}
