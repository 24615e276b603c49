/*
 * Tests firearrows' ArrowLogic on an arrow built like its prefab: its flight under gravity, the
 * stop at the first thing it enters, what a hit records in PlayerPrefs for each target tag, the
 * coin, callbacks, sounds and ads, and when the arrow and its flame go away. Targets are sphere
 * colliders on the z axis, and frames of 1/8 s are driven through Engine.Step and Run.
 */
using System.Linq;
using firearrows;
using UnityEngine;
using Xunit;

public class ArrowTests : EngineTest
{
	readonly ArrowLogic arrow;
	/// <summary>
	/// The coin starts inactive, so GameObject.Find("coin") finds it only after a hit has shown it.
	/// </summary>
	readonly GameObject coin = new GameObject("coin");

	// The arrow as its prefab is built: a Flame child with three emitters, a rigidbody and a
	// collider on layer 2, at the origin and facing +z.
	public ArrowTests()
	{
		// Physics.Linecast skips layer 2, so the arrow's own collider never blocks its path.
		var body = new GameObject("Arrow") { layer = 2 };
		body.AddComponent<Rigidbody>();
		body.AddComponent<Collider>();
		var flame = new GameObject("Flame");
		flame.transform.parent = body.transform;
		foreach (var name in new[] { "InnerCore", "OuterCore", "Smoke" })
		{
			var emitter = new GameObject(name);
			emitter.transform.parent = flame.transform;
			emitter.AddComponent<ParticleEmitter>();
		}
		arrow = body.AddComponent<ArrowLogic>();
		coin.SetActive(false);
		arrow.coinsImg = coin;
		arrow.thunkSound = new AudioClip { name = "thunk" };
	}

	/// <summary>
	/// A sphere of radius 0.5 at (0, 0, z), so its near surface is at z - 0.5.
	/// </summary>
	static GameObject Target(string tag, float z, bool embedable = true)
	{
		var target = new GameObject("Target") { tag = tag };
		target.transform.position = new Vector3(0, 0, z);
		target.AddComponent<Collider>();
		if (embedable) target.AddComponent<ArrowEmbedable>();
		return target;
	}

	// Fired flat at 40 per second: the arrow reaches a target at z = 3 in the second frame (t = 0.25).
	void Shoot(float frames = 2)
	{
		arrow.Fire(40, 0, new Vector3(0, 0, 3));
		// With the default of 2 frames this runs 0.25 s.
		Run(frames * 0.125f);
	}

	[Fact]
	public void FiredArrowArcsUnderGravityFacingItsPath()
	{
		arrow.Fire(20, 0.5f, new Vector3(0, 0, 10));
		Engine.Step(0.125f);
		var first = arrow.transform.position;
		// Angle 0.5 is in radians: z = 20 * cos 0.5 * 0.125 ≈ 2.19 after one frame.
		Assert.Equal(20 * Mathf.Cos(0.5f) * 0.125f, first.z, 3);
		// Gravity is applied to the velocity before the move: (9.59 - 1.23) * 0.125 ≈ 1.05.
		Assert.Equal((20 * Mathf.Sin(0.5f) - 9.81f * 0.125f) * 0.125f, first.y, 3);
		Run(1.875f);
		var before = arrow.transform.position;
		Engine.Step(0.125f);
		var step = arrow.transform.position - before;
		// After 2.125 s the vertical speed 9.59 - 9.81 * 2.125 is below zero, so the arrow is
		// falling, and forward must match its step.
		Assert.True(step.y < 0);
		Assert.Equal(step.z / step.magnitude, arrow.transform.forward.z, 3);
		Assert.Equal(step.y / step.magnitude, arrow.transform.forward.y, 3);
	}

	[Fact]
	public void FastArrowStopsAtTheImpactPoint()
	{
		// At 200 per second one frame moves 25, past the whole sphere, so the stop at its surface
		// (z = 9.5) needs the path between frames checked.
		Target("Untagged", 10);
		arrow.Fire(200, 0, Vector3.zero);
		Run(0.5f);
		Assert.Equal(9.5f, arrow.transform.position.z, 1);
		Assert.Null(arrow.rigidbody);
	}

	[Fact]
	public void ArrowPassesThroughItsLauncherAndWhatIsNotEmbedable()
	{
		// The launcher sits at the arrow's start; passing its instance id makes the arrow ignore
		// it.
		arrow.SetInstanceIdOfLauncher(Target("Player", 0).GetInstanceID());
		Target("Untagged", 10, false);
		arrow.Fire(200, 0, Vector3.zero);
		Run(0.5f);
		// Beyond z = 50 means it flew on through the target at z = 10, which has no
		// ArrowEmbedable.
		Assert.True(arrow.transform.position.z > 50);
		Assert.NotNull(arrow.rigidbody);
	}

	class Receiver : MonoBehaviour
	{
		public int hits;
		void OnArrowHit() { hits++; }
	}

	[Fact]
	public void EnemyArcherHitDropsFruitShowsAdEndsGameAndCallsBack()
	{
		PlayerPrefs.SetString("MusicOn", "True");
		var enemy = Target("EnemyArcher1", 3);
		var fruit = new GameObject("fruit");
		fruit.transform.parent = enemy.transform;
		// The fruit hangs on the enemy without gravity; the hit must turn gravity on.
		fruit.AddComponent<Rigidbody>().useGravity = false;
		enemy.AddComponent<ArrowTargetable>();
		var receiver = enemy.AddComponent<Receiver>();
		arrow.enemyDeathSound = new AudioClip { name = "death" };
		arrow.useHitCallback = true;
		arrow.hitCallback = "OnArrowHit";
		Shoot();
		Assert.True(fruit.rigidbody.useGravity);
		// The order is exact: the death sound, then the ad, then the thunk.
		Assert.Equal(new[] { "PlayClipAtPoint death 20", "ShowAdmobInterstitial", "PlayClipAtPoint thunk 20" }, Engine.Log);
		Assert.Equal("Death", PlayerPrefs.GetString("ArcherEnemyDeath"));
		Assert.Equal(1, PlayerPrefs.GetInt("isGameOver"));
		Assert.Same(enemy.transform, arrow.transform.parent);
		Assert.Equal(1, receiver.hits);
	}

	/// <summary>
	/// Both a blank callback name and a target without ArrowTargetable must give no OnArrowHit.
	/// </summary>
	[Theory]
	[InlineData(" ", true)]
	[InlineData("OnArrowHit", false)]
	public void NoHitCallbackForABlankNameOrAnUntargetableObject(string callback, bool targetable)
	{
		var target = Target("Untagged", 3);
		if (targetable) target.AddComponent<ArrowTargetable>();
		var receiver = target.AddComponent<Receiver>();
		arrow.useHitCallback = true;
		arrow.hitCallback = callback;
		Shoot();
		Assert.Equal(0, receiver.hits);
	}

	/// <summary>
	/// Each row gives the tag, the PlayerPrefs key set to "yes", the expected "target" count and
	/// whether the coin is shown.
	/// </summary>
	[Theory]
	[InlineData("ox", "ox", 0, false)]
	[InlineData("Horse", "Horse", 0, false)]
	[InlineData("spider", "Dog", 0, false)]
	[InlineData("moving", "movin", 1, true)]
	[InlineData("apple", "appl", 1, true)]
	[InlineData("small", "smal", 0, true)]
	[InlineData("medium", "mediu", 0, true)]
	[InlineData("large", "larg", 0, true)]
	[InlineData("thirty", "thirt", 0, true)]
	[InlineData("sixty", "sixt", 1, true)]
	public void HitIsRecordedPerTag(string tag, string key, int targets, bool coinShown)
	{
		// The target's parent shows whether a hit deactivates it, as the moving and sixty rows
		// expect.
		var stand = new GameObject("Stand");
		var target = Target(tag, 3);
		target.transform.parent = stand.transform;
		target.AddComponent<Rigidbody>();
		Shoot();
		Assert.Equal("yes", PlayerPrefs.GetString(key));
		Assert.Equal(targets, PlayerPrefs.GetInt("target"));
		Assert.Equal(coinShown, GameObject.Find("coin") != null);
		Assert.Equal(tag != "moving" && tag != "sixty", stand.activeSelf);
		// A false target means it was destroyed, which only the thirty row expects.
		Assert.Equal(tag != "thirty", (bool)target);
	}

	[Fact]
	public void AppleIsPushedForTwoSeconds()
	{
		var apple = Target("apple", 3);
		apple.AddComponent<Rigidbody>().useGravity = false;
		Shoot();
		Assert.True(apple.rigidbody.useGravity);
		Run(3);
		// 16 pushes of 10 for 1/8 s along the arrow, which dips a little.
		Assert.Equal(16 * 10 * 0.125f, apple.rigidbody.velocity.z, 1);
	}

	/// <summary>
	/// Each row gives the arrow's lifetime after the hit: 0.5 s by default, 9.875 s for a practice
	/// target or level 9, and 5 s with CheckPoint5 set.
	/// </summary>
	[Theory]
	[InlineData("no", "ox", 0, 0.5f)]
	[InlineData("no", "practice", 0, 9.875f)]
	[InlineData("no", "ox", 9, 9.875f)]
	[InlineData("yes", "ox", 0, 5)]
	public void HitArrowIsRemovedAfterItsTime(string checkPoint5, string tag, int level, float seconds)
	{
		PlayerPrefs.SetString("CheckPoint5", checkPoint5);
		Application.LoadLevel(level);
		Target(tag, 3);
		Shoot();
		// The flame stays lit only when CheckPoint5 is not "no", and then InnerCore drifts upward
		// at 1.75.
		Assert.Equal(checkPoint5 != "no", arrow.transform.FindChild("Flame").gameObject.activeSelf);
		Assert.Equal(checkPoint5 == "no" ? 0 : 1.75f, arrow.transform.FindChild("Flame/InnerCore").GetComponent<ParticleEmitter>().worldVelocity.y);
		// On level 9 the hit arrow loses its collider.
		Assert.Equal(level != 9, (bool)arrow.collider);
		// seconds after the hit; arrowLifetime counts from Start, a frame before.
		Run(seconds - 0.125f);
		Assert.True(arrow);
		Run(0.125f);
		Assert.False(arrow);
	}

	[Fact]
	public void FlameOutStopsEmittersAndRemovesTheArrow()
	{
		// One step first, so Start has run before FlameOut arrives.
		Engine.Step(0.125f);
		arrow.SendMessage("FlameOut");
		Assert.DoesNotContain(arrow.GetComponentsInChildren<ParticleEmitter>(), e => e.emit);
		// FlameOut removes the arrow 3 s later: it is still there after 2.875 s and gone after one
		// more frame.
		Run(2.875f);
		Assert.True(arrow);
		Run(0.125f);
		Assert.False(arrow);
	}

	[Fact]
	public void BoomArrowExplodesWithSoundAndPushesWhatIsNear()
	{
		var explosion = new GameObject("Explosion");
		// The explosion starts inactive, so Find("Explosion") succeeds only once the arrow has
		// switched it on and attached it.
		explosion.SetActive(false);
		arrow.explosion = explosion;
		arrow.boomArrow = arrow.boomPhysics = true;
		arrow.explosionSound = new AudioClip { name = "bang" };
		arrow.EnablePlaySound();
		// The near body, 2 from the arrow, is pushed along +z; the far one at z = 10 must get no
		// push.
		var near = Target("Untagged", 2, false).AddComponent<Rigidbody>();
		var far = Target("Untagged", 10, false).AddComponent<Rigidbody>();
		Engine.Step(0.125f);
		arrow.SendMessage("FlameOut");
		Assert.Same(arrow.transform, GameObject.Find("Explosion").transform.parent);
		Assert.Equal("PlayClipAtPoint bang 1", Engine.Log.Last());
		Assert.True(near.velocity.z > 0);
		Assert.Equal(0, far.velocity.magnitude);
		// The exploded arrow is removed 1.5 s after FlameOut.
		Run(1.375f);
		Assert.True(arrow);
		Run(0.125f);
		Assert.False(arrow);
	}
}
