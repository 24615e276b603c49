/*
 * Activates the two assigned archers and enables their ArcherEnemyAI when an object named
 * ArcherPlayer or Player enters this trigger; an unassigned archer is skipped.
 */
using System;
using UnityEngine;

[Serializable]
public class triggerTemple5 : MonoBehaviour
{
	public GameObject Archer1;
	public GameObject Archer2;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.name == "ArcherPlayer" || other.gameObject.name == "Player")
		{
			if(Archer1 != null)
			{
				Archer1.SetActive(true);
				((ArcherEnemyAI)Archer1.GetComponent(typeof(ArcherEnemyAI))).enabled = true;
			}
			if(Archer2 != null)
			{
				Archer2.SetActive(true);
				((ArcherEnemyAI)Archer2.GetComponent(typeof(ArcherEnemyAI))).enabled = true;
			}
		}
	}
}
