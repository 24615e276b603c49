/*
 * Shows a changing subset of targets during wave 1. Start activates every fourth target, and
 * Update toggles one random target on a two-second tick. Outside wave 1 it deactivates all of them
 * each frame.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class targetEnableDisable : MonoBehaviour
{
	public GameObject[] Target;
	private float rand;
	private float timmer;
	private float i;

	public virtual void Start()
	{
		i = 0;
		while(i < Extensions.get_length(Target))
		{
			Target[(int)i].SetActive(false);
			i++;
		}
		i = 0;
		// With 10 targets, indices 0, 4 and 8 start active.
		while(i < Extensions.get_length(Target))
		{
			Target[(int)i].SetActive(true);
			i += 4;
		}
	}

	public virtual void Update()
	{
		if(EnemyWaypointsActivation.Wave == 1)
		{
			timmer += Time.deltaTime;
			if(timmer > 2)
			{
				timmer = 0;
				// Each toggle runs one second after its two-second tick.
				Invoke("EnableDisableTarget", 1f);
			}
		}
		else
		{
			i = 0;
			while(i < Extensions.get_length(Target))
			{
				Target[(int)i].SetActive(false);
				i++;
			}
		}
	}

	public virtual void EnableDisableTarget()
	{
		rand = UnityEngine.Random.Range(0, Extensions.get_length(Target));
		if(rand > Extensions.get_length(Target))
		{
			rand = Extensions.get_length(Target);
		}
		if(Target[(int)rand].activeInHierarchy)
		{
			Target[(int)rand].SetActive(false);
		}
		else if(!Target[(int)rand].activeInHierarchy)
		{
			Target[(int)rand].SetActive(true);
		}
	}
}
