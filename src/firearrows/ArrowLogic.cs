/*
 * Flies an arrow along a hand-integrated ballistic path once Fire is called, and sticks it into
 * objects that carry ArrowEmbedable. Update advances velocity and position. FixedUpdate linecasts
 * from the previous position to the current one and snaps the arrow onto embeddable surfaces it
 * crosses. OnTriggerEnter stops the flight and parents the arrow to what it hit. It also records
 * the hit by tag in PlayerPrefs flags and the "target" counter, plays sounds and schedules the
 * arrow's removal. Fire must run before the arrow moves, and SetInstanceIdOfLauncher before it can
 * touch its launcher.
 */
using UnityEngine;
using System.Timers;

namespace firearrows
{
public class ArrowLogic : MonoBehaviour {
	
	public GameObject prefebBlood;

	private GameObject bloodEffectEnemy;
	public GameObject coinsImg;
	
	/// <summary>
	/// OnTriggerEnter sends hitCallback as a SendMessage name only when this flag is on, the name
	/// is not blank, and the hit object has ArrowTargetable.
	/// </summary>
	public bool useHitCallback = false;
	/// <summary>
	/// Set by any trigger contact; from then on Update grows the flame particles every frame.
	/// </summary>
	bool isTriger = false;
	public string hitCallback;
	
	public bool useFlame = true;
	/// <summary>
	/// Seconds until the Destroy scheduled in Start; the delayed Destroy calls in OnTriggerEnter
	/// can remove the arrow sooner.
	/// </summary>
	public float arrowLifetime = 10.0f;
	public float flameLifetime = 3.0f;
	
	public bool boomArrow = false;
	public bool boomOnFlameout = true;
	public bool boomPhysics = false;
	public float boomPhysicsRadius = 5.0f;
	public float boomPhysicsPower = 10.0f;
	public GameObject explosion;
	
	public AudioClip thunkSound;
	public AudioClip coinSound;
	public AudioClip enemyDeathSound;
	public AudioClip oxDeathSound;

	public AudioClip explosionSound;
	
	bool isParent = true;
	
	bool playSound = false;
	
	/// <summary>
	/// OnTriggerEnter ignores contacts with the object of this instance ID; it stays 0 unless
	/// SetInstanceIdOfLauncher is called.
	/// </summary>
	int instanceIdOfLauncher = 0;

	/// <summary>
	/// Only Fire sets moving, gravity and velocity, so the arrow stays still until Fire is called;
	/// OnTriggerEnter clears moving when the arrow sticks.
	/// </summary>
	bool moving = false;
	Vector3 gravity;
	Vector3 velocity;
	Vector3 lastPos;
	
	GameObject explosionInstance;
	
	/// <summary>
	/// Seconds left to push the hit apple. It is never refilled after being set to zero, so only
	/// the first apple push of this arrow gets the full two seconds.
	/// </summary>
	private float timmer=2.0f;
	
	// Use this for initialization
	Transform originalRotationValue;
	public bool isApplyforce=false;

	void Start () {
		lastPos = transform.position;
		
		Destroy(gameObject, arrowLifetime);

		// The same CheckPoint5 value later chooses between the 0.5 s and 5 s removal paths in
		// OnTriggerEnter.
		if (!useFlame||PlayerPrefs.GetString("CheckPoint5")=="no")
		{
			transform.FindChild("Flame").gameObject.SetActive(false);
			
		}
		
		originalRotationValue = gameObject.transform;

		isApplyforce =false;

	}


	/// <summary>
	/// Launch direction is the arrow's forward axis tilted up by angle radians; target is not used.
	/// </summary>
	public void Fire(float force, float angle, Vector3 target) {
		// Angle is in radians. Example: angle 0 gives direction = forward, so force 20 gives
		// velocity 20 along forward; angle π/2 launches straight along up.
		Vector3 direction = transform.forward * Mathf.Cos(angle);
		direction += transform.up * Mathf.Sin(angle);
		velocity = direction * force;
		gravity = Vector3.up * -9.81f;
		moving = true;
	}
	private Transform fruit;
	
	
	// Update is called once per frame
	void Update () {
		
		
		// Each frame all three flame emitters gain 0.01 in max particle size, so after 100 frames
		// they are 1 unit larger.
		if (isTriger) {
			transform.FindChild ("Flame/InnerCore").GetComponent<ParticleEmitter> ().maxSize += 0.01f;
			transform.FindChild ("Flame/OuterCore").GetComponent<ParticleEmitter> ().maxSize += 0.01f;
			transform.FindChild ("Flame/Smoke").GetComponent<ParticleEmitter> ().maxSize += 0.01f;
		}
	
		
		if(moving)
		{
			// Explicit Euler step: with a 0.02 s frame, the vertical velocity drops by about 0.196
			// each frame. LookAt runs before the move so the nose points along the travel
			// direction.
			velocity += gravity * Time.deltaTime;
			Vector3 move = velocity * Time.deltaTime;
			transform.LookAt(transform.position + move);
			transform.position += move;
		}
	}
	
	void FixedUpdate()
	{
	
		
		if (isApplyforce) {
			
			// Counts down from 2 in physics steps. While it is not negative, the fruit set in the
			// apple branch of OnTriggerEnter gets force 10 along the arrow's forward axis on each
			// step.
			timmer-=Time.deltaTime;
			if(timmer>=0){
				fruit.rigidbody.AddForce (transform.forward * 10);
			}else{
				isApplyforce=false;
				timmer=0.0f;

			}
			
			
		}
		
		if(moving)
		{
			RaycastHit hit;
			// Checks the segment covered since the last physics step. If it crosses an
			// ArrowEmbedable surface, the arrow is placed at the hit point. Stopping the flight is
			// left to OnTriggerEnter.
			if(Physics.Linecast(lastPos, transform.position, out hit)) {
				if (hit.collider.gameObject.GetComponent<ArrowEmbedable>() != null) {
					transform.position = hit.point;	
				}
			}
			lastPos = transform.position;
		}
	}
	
	void OnTriggerEnter(Collider collision) {
		
		// Any trigger contact starts the flame growth, whether or not the arrow sticks.
		isTriger = true;
		
		// Only embeddable objects other than the launcher stop the arrow; other contacts go
		// straight to the removal logic at the end.
		if (collision.gameObject.GetComponent<ArrowEmbedable>() != null && instanceIdOfLauncher != collision.gameObject.GetInstanceID()) {
			// Removing the Rigidbody stops physics from acting on the stuck arrow. In level index
			// 9 the collider also goes, so the arrow raises no further triggers.
			Destroy (rigidbody);
			
			if(Application.loadedLevel==9){
				Destroy (collider);
				
			}

			moving = false;

			// Tags are compared in separate ifs, and an object has one tag, so at most one branch
			// runs.
			if (collision.gameObject.tag == "EnemyArcher1") {

				// The archer's "fruit" child falls once gravity is enabled. The death is recorded,
				// AdsManager is asked for an interstitial, and isGameOver is set to 1 before
				// saving.
				Transform enemyFruit = collision.transform.FindChild ("fruit");
				enemyFruit.rigidbody.useGravity=true;

				if (PlayerPrefs.GetString ("MusicOn") == "True") {

					AudioSource.PlayClipAtPoint (enemyDeathSound, transform.position,20.0f);

				}
                PlayerPrefs.SetString ("ArcherEnemyDeath","Death");
                AdsManager.SharedObject().ShowAdmobInterstitial();
                PlayerPrefs.SetInt("isGameOver", 1);
                PlayerPrefs.Save();

			}

			if (collision.gameObject.tag == "ox") {
				
				if (PlayerPrefs.GetString ("MusicOn") == "True") {
					
					AudioSource.PlayClipAtPoint (oxDeathSound, transform.position, 20.0f);
					
				}
				PlayerPrefs.SetString ("ox", "yes");
				PlayerPrefs.Save ();
				
			}

			if (collision.gameObject.tag == "Horse") {

				PlayerPrefs.SetString ("Horse", "yes");
				PlayerPrefs.Save ();
				

			}
			
			if (collision.gameObject.tag == "spider") {
				
				PlayerPrefs.SetString ("Dog", "yes");
				PlayerPrefs.Save ();
				

			}
			
			// Moving targets add 1 to "target" and deactivate the hit object's parent after
			// spawning the coin effect.
			if (collision.gameObject.tag == "moving") {
				
				PlayerPrefs.SetString ("movin", "yes");
				PlayerPrefs.Save ();
				
				if (PlayerPrefs.GetString ("MusicOn") == "True") {
					
					AudioSource.PlayClipAtPoint (coinSound, transform.position,50.0f);
					
				}
				
				// This parent is replaced by the reparenting to the hit object's root near the end
				// of the method.
				gameObject.transform.parent= collision.gameObject.transform;


				// The coin effect spawns at the arrow, rotated -90 degrees about X relative to it.
				Instantiate(coinsImg,transform.position,transform.rotation * Quaternion.Euler(-90.0f, 0.0f, 0.0f));

				PlayerPrefs.SetInt("target",PlayerPrefs.GetInt("target")+1);
				collision.transform.parent.active =false;
			}
			
			if (collision.gameObject.tag == "apple") {
				
				PlayerPrefs.SetString ("appl", "yes");
				PlayerPrefs.Save ();
				// The apple falls and is pushed by FixedUpdate for up to two seconds; it counts
				// toward "target", but nothing is deactivated.
				collision.gameObject.rigidbody.useGravity=true;
				fruit=collision.transform;
				isApplyforce=true;
				if (PlayerPrefs.GetString ("MusicOn") == "True") {
					
					AudioSource.PlayClipAtPoint (coinSound, transform.position,50.0f);
					
				}
				
				gameObject.transform.parent= collision.gameObject.transform;


				Instantiate(coinsImg,transform.position,transform.rotation * Quaternion.Euler(-90.0f, 0.0f, 0.0f));

				PlayerPrefs.SetInt("target",PlayerPrefs.GetInt("target")+1);
				
			}
			
			// Small, medium and large hits only set their flag, play the coin sound and spawn
			// coins; "target" is unchanged.
			if (collision.gameObject.tag == "small") {
				
				PlayerPrefs.SetString ("smal", "yes");
				PlayerPrefs.Save ();
				if (PlayerPrefs.GetString ("MusicOn") == "True") {
					
					AudioSource.PlayClipAtPoint (coinSound, transform.position,50.0f);
					
				}
				
				gameObject.transform.parent= collision.gameObject.transform;


				Instantiate(coinsImg,transform.position,transform.rotation * Quaternion.Euler(-90.0f, 0.0f, 0.0f));
			}
			
			if (collision.gameObject.tag == "medium") {
				
				PlayerPrefs.SetString ("mediu", "yes");
				PlayerPrefs.Save ();
				if (PlayerPrefs.GetString ("MusicOn") == "True") {
					
					AudioSource.PlayClipAtPoint (coinSound, transform.position,50.0f);
					
				}
				
				gameObject.transform.parent= collision.gameObject.transform;


				Instantiate(coinsImg,transform.position,transform.rotation * Quaternion.Euler(-90.0f, 0.0f, 0.0f));
			}
			
			if (collision.gameObject.tag == "large") {
				
				PlayerPrefs.SetString ("larg", "yes");
				PlayerPrefs.Save ();
				if (PlayerPrefs.GetString ("MusicOn") == "True") {
					
					AudioSource.PlayClipAtPoint (coinSound, transform.position,50.0f);
					
				}
				
				gameObject.transform.parent= collision.gameObject.transform;


				Instantiate(coinsImg,transform.position,transform.rotation * Quaternion.Euler(-90.0f, 0.0f, 0.0f));
			}

			if (collision.gameObject.tag == "thirty") {
				
				PlayerPrefs.SetString ("thirt", "yes");
				PlayerPrefs.Save ();
				if (PlayerPrefs.GetString ("MusicOn") == "True") {
					
					AudioSource.PlayClipAtPoint (coinSound, transform.position,50.0f);
					
				}
				
				gameObject.transform.parent= collision.gameObject.transform;


				Instantiate(coinsImg,transform.position,transform.rotation * Quaternion.Euler(-90.0f, 0.0f, 0.0f));
				// For "thirty" the hit object itself is destroyed instead of a parent being
				// deactivated, and "target" is unchanged.
				Destroy(collision.gameObject);

			}

			if (collision.gameObject.tag == "sixty") {
				
				PlayerPrefs.SetString ("sixt", "yes");
				PlayerPrefs.Save ();
				if (PlayerPrefs.GetString ("MusicOn") == "True") {
					
					AudioSource.PlayClipAtPoint (coinSound, transform.position,50.0f);
					
				}
				
				gameObject.transform.parent= collision.gameObject.transform;


				Instantiate(coinsImg,transform.position,transform.rotation * Quaternion.Euler(-90.0f, 0.0f, 0.0f));
				// Like the moving branch, "sixty" deactivates the parent and adds 1 to "target".
				collision.transform.parent.active =false;
				PlayerPrefs.SetInt("target",PlayerPrefs.GetInt("target")+1);
				
			}
			
			// The thunk plays on every sticking hit, on top of any tag-specific sound.
			if (PlayerPrefs.GetString ("MusicOn") == "True") {
				
				AudioSource.PlayClipAtPoint (thunkSound, transform.position,20.0f);
				
			}

			// The final parent is the hit object's root, so the stuck arrow follows the whole
			// hierarchy.
			transform.parent = collision.transform.root;
		
			if (useHitCallback && hitCallback != null && hitCallback.Trim().Length > 0 && collision.gameObject.GetComponent<ArrowTargetable>()) {
				collision.gameObject.SendMessage(hitCallback);
			}
		}


		// Runs for every trigger contact. With CheckPoint5 "no", the arrow is removed after 0.5 s
		// unless the contact is tagged practice or level 9 is loaded. Otherwise the flame emitters
		// drift upward and the arrow goes after 5 s. The shortest pending Destroy delay wins.
		if (PlayerPrefs.GetString ("CheckPoint5") == "no") {

			if (collision.gameObject.tag != "practice") {

				if(Application.loadedLevel!=9){
					Destroy (gameObject,0.5f);

				}

			}

				
		}else{

			transform.FindChild ("Flame/InnerCore").GetComponent<ParticleEmitter> ().worldVelocity = new Vector3(0,1.75f,0);
			transform.FindChild ("Flame/OuterCore").GetComponent<ParticleEmitter> ().worldVelocity = new Vector3(0,1,0);
			transform.FindChild ("Flame/Smoke").GetComponent<ParticleEmitter> ().worldVelocity = new Vector3(0,1,0);
			Destroy (gameObject,5);

		}
	}
	void Boom()
	{
		// The explosion is a child of the arrow, so the 1.5 s Destroy below removes it too.
		explosionInstance = Instantiate(explosion, transform.position, Quaternion.identity) as GameObject;
		explosionInstance.transform.parent = transform;
		
		// The explosion sound plays only after EnablePlaySound has been called.
		if (playSound) {
			AudioSource.PlayClipAtPoint(explosionSound, transform.position);
		}
		
		if (boomPhysics) {
			// Each collider within boomPhysicsRadius that has a rigidbody gets AddExplosionForce
			// with upward modifier 1.
			Collider[] cols = Physics.OverlapSphere(transform.position, boomPhysicsRadius);
			foreach (Collider col in cols)
			{
				if (col && col.rigidbody)
				{
					col.rigidbody.AddExplosionForce(boomPhysicsPower, transform.position, boomPhysicsRadius, 1.0f);
				}
			}
		}
		
		Destroy(gameObject, 1.5f);
	}
	void FlameOut()
	{
		// Stops new particles on every emitter under the arrow. Then a boom arrow explodes, and
		// any other arrow is removed after flameLifetime seconds.
		ParticleEmitter[] parts = GetComponentsInChildren<ParticleEmitter>();
		foreach(ParticleEmitter part in parts)
		{
			part.emit = false;
		}
		
		if (boomArrow) {
			Boom();
		} else {
			Destroy (gameObject, flameLifetime);
		}
		
	}
	public void EnablePlaySound()
	{
		playSound = true;
	}

	public void SetInstanceIdOfLauncher(int id){
		instanceIdOfLauncher = id;
	}

	void WaitAndDestroye() 
	{
		Destroy(gameObject);
	}



}

}
