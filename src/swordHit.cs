/*
 * Keeps a static flag shared by all instances that marks the player as hit; Start clears it, and
 * playerHitFalse also clears it and restores FireButton's flags and the archer's shoot speed.
 */
using System;

[System.Serializable]
public class swordHit : UnityEngine.MonoBehaviour
{
	[System.NonSerialized]
	public static bool playerHi;
	public UnityEngine.GameObject bloodPrefab;
	public UnityEngine.AudioClip arrowHitPlayer;
	public UnityEngine.AudioClip playerDeath;
	public GameController gameController;
	public virtual void Start()
	{
		swordHit.playerHi = false;
	}
	
	public virtual void playerHitFalse()
	{
		FireButton.general = false;
		FireButton.check = true;
		FireButton.isSpeedOne = true;
		// Finds the archer by name on every call, so an object named "ArcherPlayer" with a "shoot"
		// animation must be in the scene.
		UnityEngine.GameObject.Find("ArcherPlayer").animation["shoot"].speed = 1f;
		swordHit.playerHi = false;
	}
	
	public virtual void Main()
	{
	}
	
}
