/*
 * Builds small scenes of GameObjects, steps the engine in 1/8 s frames, and checks patrol, AI and
 * activation state, animations, transforms and the engine log after each creature or trigger
 * script runs. Static flags such as FireButton.stagExcited, swordHit.playerHi and
 * EnemyWaypointsActivation.Wave carry over between tests, so each test sets the ones it reads
 * before it starts. Body and Archer build the objects the triggers react to.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CreatureTests : EngineTest
{
	/// <summary>
	/// Trigger tests put the trigger object at the origin and move or create a collider-bearing
	/// Body there to make it enter.
	/// </summary>
	static GameObject Body(string name, Vector3 position)
	{
		var body = new GameObject(name);
		body.transform.position = position;
		body.AddComponent<Collider>();
		return body;
	}

	static GameObject Archer()
	{
		var archer = new GameObject("Archer");
		archer.AddComponent<PatrolBehaviornew>();
		// The attack AI starts disabled, so the test can only see it turn on if a trigger enables
		// it.
		archer.AddComponent<ArcherEnemyAI>().enabled = false;
		return archer;
	}

	[Fact]
	public void MoveawayWalksFarRunsNearTurnsOncePerScareAndOnTrigger()
	{
		// The flag is static and outlives a test, so it is cleared first and cleared again at the
		// end.
		FireButton.stagExcited = false;
		var player = Body("Player", new Vector3(0, 0, 20));
		player.tag = "Player";
		player.transform.eulerAngles = new Vector3(0, 90, 0);
		var stag = new GameObject("Stag");
		stag.AddComponent<CharacterController>();
		var animation = stag.AddComponent<Animation>();
		var patrol = stag.AddComponent<PatrolBehaviornew>();
		patrol.enabled = false;
		stag.AddComponent<moveaway>().patrolB = patrol;
		// With the player 20 units away the stag keeps patrolling and walking and does not move
		// along x.
		Engine.Step(0.125f);
		Assert.True(patrol.enabled);
		Assert.True(animation.IsPlaying("walk"));
		Assert.Equal(0, stag.transform.position.x);

		// At 3 units the stag is scared: patrol off, run plays, heading becomes 90, and at 50
		// units per second one 0.125 s frame moves it 6.25 along x.
		player.transform.position = new Vector3(0, 0, 3);
		Engine.Step(0.125f);
		Assert.False(patrol.enabled);
		Assert.True(animation.IsPlaying("run"));
		Assert.Equal(90, stag.transform.eulerAngles.y, 3);
		Assert.Equal(50 * 0.125f, stag.transform.position.x, 3);

		player.transform.eulerAngles = new Vector3(0, 270, 0);
		player.transform.position = new Vector3(50 * 0.125f, 0, 3);
		// Two half frames add another 6.25, for 12.5 in all, and the heading stays 90 even though
		// the player now faces 270.
		Engine.Step(0.0625f);
		Engine.Step(0.0625f);
		Assert.Equal(90, stag.transform.eulerAngles.y, 3);
		Assert.Equal(2 * 50 * 0.125f, stag.transform.position.x, 3);
		// Putting the player on the stag is the trigger contact case, and it turns the stag to
		// 180.
		player.transform.position = stag.transform.position;
		Engine.Step(0.125f);
		Assert.Equal(180, stag.transform.eulerAngles.y, 3);

		player.transform.position = new Vector3(0, 0, 100);
		Engine.Step(0.125f);
		Assert.True(patrol.enabled);
		// With the player far away, the static flag alone scares the stag, switching patrol off
		// and turning it to 270.
		FireButton.stagExcited = true;
		Engine.Step(0.125f);
		Assert.False(patrol.enabled);
		Assert.Equal(270, stag.transform.eulerAngles.y, 3);
		FireButton.stagExcited = false;
	}

	[Fact]
	public void SwordHitClearsFlagOnStartAndPlayerHitFalseResetsShooting()
	{
		var player = new GameObject("ArcherPlayer");
		player.AddComponent<Animation>()["shoot"].speed = 0.3f;
		// The flag is set before the component is added, so clearing it can only come from Start.
		swordHit.playerHi = true;
		var sword = player.AddComponent<swordHit>();
		Engine.Step(0.125f);
		Assert.False(swordHit.playerHi);
		FireButton.general = true;
		// These flags and the 0.3 shoot speed are set opposite to the expected results, so
		// playerHitFalse must change every one of them.
		FireButton.check = FireButton.isSpeedOne = false;
		sword.SendMessage("playerHitFalse");
		Assert.False(FireButton.general);
		Assert.True(FireButton.check && FireButton.isSpeedOne);
		Assert.Equal(1, player.animation["shoot"].speed);
	}

	[Fact]
	public void TargetsToggleInWaveOneAndHideOtherwise()
	{
		EnemyWaypointsActivation.Wave = 1;
		var targets = Enumerable.Range(0, 9).Select(i => new GameObject("Target" + i)).ToArray();
		new GameObject("Targets").AddComponent<targetEnableDisable>().Target = targets;
		// After 3 s of wave 1, exactly targets 0, 4 and 8 are active.
		Run(3);
		Assert.Equal(new[] { 0, 4, 8 }, Enumerable.Range(0, 9).Where(i => targets[i].activeSelf));
		Run(0.125f);
		// One more frame leaves exactly one of the nine targets off the i % 4 == 0 pattern.
		Assert.Equal(1, Enumerable.Range(0, 9).Count(i => targets[i].activeSelf != (i % 4 == 0)));
		EnemyWaypointsActivation.Wave = 2;
		Run(0.125f);
		Assert.DoesNotContain(targets, t => t.activeSelf);
	}

	[Fact]
	public void TriggerSwordMenActivatesSwordManForPlayerOnlyAndPrintsMissionState()
	{
		GameController.missionComplete = false;
		var swordMan = new GameObject("SwordMan");
		swordMan.SetActive(false);
		Body("Gate", Vector3.zero).AddComponent<triggerSwordMen>().SwordMan = swordMan;
		var enemy = Body("Enemy", new Vector3(0, 0, 10));
		var player = Body("Player", new Vector3(0, 0, 20));
		// The enemy enters first and must not activate the sword man; only the player's entry
		// does.
		Engine.Step(0.125f);
		enemy.transform.position = Vector3.zero;
		Engine.Step(0.125f);
		Assert.False(swordMan.activeSelf);
		player.transform.position = Vector3.zero;
		Engine.Step(0.125f);
		Assert.True(swordMan.activeSelf);
		// Three frames ran, and the missionComplete line is expected once per frame.
		Assert.Equal(3, Engine.Log.Count(line => line == "print missionComplete is ......False"));
	}

	[Fact]
	public void TriggerTemple2SwitchesEachPairsArcherToAttack()
	{
		var temple = Body("Temple2", Vector3.zero).AddComponent<triggerTemple2>();
		GameObject archer1 = temple.Archer1 = Archer(), archer2 = temple.Archer2 = Archer();
		// A Deer entering leaves both archers patrolling; EnemyArcher3 then switches only Archer1,
		// and EnemyArcher2 switches Archer2.
		Body("Deer", Vector3.zero);
		Engine.Step(0.125f);
		Assert.True(archer1.GetComponent<PatrolBehaviornew>().enabled && archer2.GetComponent<PatrolBehaviornew>().enabled);
		Body("EnemyArcher3", Vector3.zero);
		Engine.Step(0.125f);
		Assert.False(archer1.GetComponent<PatrolBehaviornew>().enabled);
		Assert.True(archer1.GetComponent<ArcherEnemyAI>().enabled);
		Assert.False(archer2.GetComponent<ArcherEnemyAI>().enabled);
		Body("EnemyArcher2", Vector3.zero);
		Engine.Step(0.125f);
		Assert.False(archer2.GetComponent<PatrolBehaviornew>().enabled);
		Assert.True(archer2.GetComponent<ArcherEnemyAI>().enabled);
	}

	[Fact]
	public void TriggerTemple5ActivatesSetArchersAndSkipsUnsetOnes()
	{
		var archer = Archer();
		archer.SetActive(false);
		// Only Archer1 is set, so the player entering must activate it without failing on the
		// unset archers.
		Body("Temple5", Vector3.zero).AddComponent<triggerTemple5>().Archer1 = archer;
		Body("ArcherPlayer", Vector3.zero);
		Engine.Step(0.125f);
		Assert.True(archer.activeSelf);
		Assert.True(archer.GetComponent<ArcherEnemyAI>().enabled);
	}
}
