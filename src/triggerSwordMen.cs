/*
 * Activates the assigned SwordMan object when an object named Player enters this trigger, and logs
 * GameController.missionComplete every frame.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class triggerSwordMen : MonoBehaviour
{
	public GameObject SwordMan;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		print(RuntimeServices.op_Addition("missionComplete is ......", GameController.missionComplete));
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.name == "Player")
		{
			if(SwordMan != null)
			{
				SwordMan.SetActive(true);
			}
		}
	}
}
