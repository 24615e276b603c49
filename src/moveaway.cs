/*
 * Makes a creature flee the object tagged Player. Each frame it measures their distance and
 * switches between a walk under the patrol script and a forward run. On trigger contact it turns
 * the creature sideways to the player's heading.
 */
using System;
using UnityEngine;

[Serializable]
public class moveaway : MonoBehaviour
{
	public bool distLimit = false;
	
	public PatrolBehaviornew patrolB;
	public Animation modelAnimation;
	public float awareDistance = 8.0f;
	public float scaredDistance = 4.0f;
	
	[NonSerialized]
	public static Transform player;
	public float currentDist;
	public float dist; 
	public float dist1;
	public float dist2;
	public float dist3;
	public float dist4;
	public float dist5;
	public float runSpeed = 50.0f;
	private AIStatus status = AIStatus.idle;
	public CharacterController controller;
	private Vector3 moveDirection = Vector3.forward;
	
	public virtual void Awake()
	{
		controller = (CharacterController)GetComponent(typeof(CharacterController));
	}
	
	public virtual void Update()
	{
		CheckStatus();
		
		switch(status)
		{
		case AIStatus.idle :
		{
			idle();
			break;
		}
		case AIStatus.Scared :
		{
			RunAway();
			break;
		}
		}
	
	}
	
	///Turns away when something enters the trigger
	
	public virtual void OnTriggerEnter(Collider other)
	{
		// Uses the static player transform that CheckStatus refreshes each Update.
		float newRotation = player.transform.eulerAngles.y - 90;
		Vector3 angle = transform.eulerAngles;
		angle.y = newRotation;
		transform.eulerAngles = angle;
	}
	
	public virtual void  idle()
	{
		animation.Stop ("run");
		animation.Play ("walk");
	}
	
	public virtual void  RunAway()
	{
		moveDirection = Vector3.forward;
		moveDirection = transform.TransformDirection(moveDirection);
		// SimpleMove reads this as units per second and adds gravity.
		moveDirection *= runSpeed;
		controller.SimpleMove(moveDirection);
		animation.Stop ("idle1");
		animation.Stop ("walk");
		animation.Play ("run");
	}

	public virtual void  CheckStatus()
	{
		GameObject playerobj = GameObject.FindGameObjectWithTag ("Player");
		player = playerobj.transform;
		
		// Between the two distances neither branch runs, so status holds: with 4 and 8, a distance
		// of 6 keeps a scared creature running.
		dist = (player.position - transform.position).magnitude;
		// If close enough to the player
		if( dist < scaredDistance || FireButton.stagExcited == true)
		{
			// Set while the player is far, so each new scare matches the player's heading once.
			if(distLimit == true)
			{
			float newRotation = player.transform.eulerAngles.y;
			Vector3 angle = transform.eulerAngles;
			angle.y = newRotation;
			transform.eulerAngles = angle;
			distLimit = false;
			}
			
			// The far branch below turns patrol back on.
			patrolB.enabled = false;
			//becoming scared
			status = AIStatus.Scared;
		
		}
		//if the player is far enough away
		else if(dist > awareDistance)
		{
			distLimit = true;
			patrolB.enabled = true;
			status = AIStatus.idle;
		}
	}
}
