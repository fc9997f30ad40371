/*
 * Drives a level-one enemy through Animator bools: it patrols three waypoints, then on seeing the
 * player within 30 units walks toward it, firing a projectile and calling TakeDamage(1) once a
 * second. It reads health from a LevelOneEnemy component on the same object and, at 10 or below,
 * switches to the dead state and sets that component's destroyOnDeath so it removes itself.
 */
using UnityEngine;

public class LevelOneEnemyBehaviour : MonoBehaviour {

	public GameObject point1;
	public GameObject point2;
	public Animator anim;
	public GameObject point3;
	public float distance3;

	public GameObject Muzzle ;
	public Rigidbody bullet;
	public float timer;
	public float distance4;
	public GameObject point;
	public GameObject player;
	public float distance1;
	public float distance2;
	public float firstshoot;
	/// <summary>
	/// Set by a shot and cleared by patrol or the timer, which lets the next shot go.
	/// </summary>
	public bool  attacking;
	public float speed;
	public float runspeed;

	
	public int movepoint;
	public float timerss;
	
	
	// Use this for initialization
	void Start () {

		player  = GameObject.FindGameObjectWithTag ("Player");
		
		
		firstshoot = 0f;
		timerss = 1f;
		movepoint =  1;	
		speed = 1.5f;	
	   // Update needs an Animator on this object before it first runs.
	   anim = this.gameObject.GetComponent<Animator>();
		attacking = false;
		runspeed = 8f;
	}
	
	// Update is called once per frame
	void Update () {
		
		distance1 =   Vector3.Distance (transform.position , point1.transform.position);
		distance2 = Vector3 .Distance (transform.position , point2.transform.position);
		distance3 = Vector3 .Distance (transform.position , point3.transform.position);
		distance4 = Vector3 .Distance (transform.position , player.transform.position);
		if(Health.PlayerDead == false)
		{
			// A waypoint counts as reached within 2 units, which moves the target to the next one
			// in the cycle 1, 2, 3.
			if(distance1 < 2f)
			{
				movepoint = 2;
			}
			if(distance2 < 2f)
			{
				movepoint = 3;
			}
			if(distance3 < 2f)
			{
				movepoint = 1;
			}
			
			// Patrol runs only while the player is at least 30 units away.
			if(firstshoot == 0 && distance4 >= 30 )
			{
				attacking = false;
				if(movepoint == 1)
				{
					anim.SetBool("IsWalking" , true);
					anim.SetBool("Isidle" , false);
					anim.SetBool("IsWalkBack" , false);
					this.transform.position = Vector3.MoveTowards(this.transform.position , point1.transform.position, speed*Time.deltaTime);
					this.transform.LookAt(point1.transform.position);
				}
				if(movepoint == 2)
				{
					anim.SetBool("IsWalking" , true);
					anim.SetBool("Isidle" , false);
					anim.SetBool("IsWalkBack" , false);
					this.transform.position = Vector3.MoveTowards(this.transform.position , point2.transform.position, speed*Time.deltaTime);
					this.transform.LookAt(point2.transform.position);
				}
				if(movepoint == 3)
				{

					anim.SetBool("IsWalking" , true);
					anim.SetBool("Isidle" , false);
					anim.SetBool("IsWalkBack" , false);
					this.transform.position = Vector3.MoveTowards(this.transform.position , point3.transform.position, speed*Time.deltaTime);
					this.transform.LookAt(point3.transform.position);
					
				}
			}
			else if(firstshoot >= 0 && distance4 < 30 && this.gameObject.GetComponent<LevelOneEnemy >().currentHealth >10)
			{

				// Within 30 units and still alive, the enemy walks toward the player, firing and
				// striking once each time the timerss second starts over.
				anim.SetBool("IsWalking" , true);
				anim.SetBool("Isidle" , false);
				anim.SetBool("IsWalkBack" , false);
				if(!attacking)
				{
					fire ();
					player.GetComponent<Health >().TakeDamage(1);
				}
				attacking = true;
				timerss -= Time.deltaTime;
				this.transform.position = Vector3.MoveTowards(this.transform.position , player.transform.position, speed*Time.deltaTime);
				this.transform.LookAt(player.transform.position);
				
			}
			// Matches the LevelOneEnemy threshold, so both components treat 10 or below as dead.
			if(this.gameObject.GetComponent<LevelOneEnemy >().currentHealth <= 10)
			{
				anim.SetBool("IsWalking" , false);
				anim.SetBool("Isdead" , true);
				anim.SetBool("Isidle" , false);
				anim.SetBool("IsWalkBack" , false);
				// Flags the health component for removal, so its Update destroys this object after
				// one second and awards the score.
				this.gameObject.GetComponent<LevelOneEnemy>().destroyOnDeath = true;
			}
			if(timerss <= 0)
			{
				attacking = false;
				timerss = 1f;
			}
		}
		else if(Health.PlayerDead == true)
		{
			// Every value of movepoint passes, so after the player dies the enemy always heads for
			// point3 and its dead flag is cleared.
			if(movepoint == 3 || movepoint == 1 || movepoint == 0 || movepoint == 2)
			{
				anim.SetBool("IsWalking" , true);
				anim.SetBool("Isdead" , false);
				anim.SetBool("Isidle" , false);
				anim.SetBool("IsWalkBack" , false);
				this.transform.position = Vector3.MoveTowards(this.transform.position , point3.transform.position, speed*Time.deltaTime);
				this.transform.LookAt(point3.transform.position);
			}
		}
		
	}

	/// <summary>
	/// Spawns one projectile and one muzzle effect at point, aligned with this object's rotation.
	/// </summary>
	void fire ()
	{
		float projectileSpeed = 30.0f;
		
		Rigidbody instantiatedProjectile =  Instantiate (bullet, point.transform.position , transform.rotation) as Rigidbody;
		// TransformDirection turns local forward into world space, so the projectile travels the
		// way the enemy faces at 30 units per second.
		instantiatedProjectile.velocity = transform.TransformDirection (new Vector3(0,0,projectileSpeed));
		
		Instantiate(Muzzle , point.transform.position , transform.rotation);
		
		
	}
	
	
}
