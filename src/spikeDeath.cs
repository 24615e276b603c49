/*
 * Holds a GameController reference; its Start and Update do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class spikeDeath : MonoBehaviour
{
	public GameController gameController;
	
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}
}
