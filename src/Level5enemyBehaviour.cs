/*
 * Runs the same three-waypoint patrol, chase and melee logic as the other level-five behaviour,
 * using the Charge_Hit clip for all movement and Death_1 for death. It reads its health from a
 * Level3EnemyHealth component that must be on the same object, because Update fetches it every
 * frame. Each enemy strikes once a second while in melee range, gated by its attacking flag.
 */
using UnityEngine;

public class Level5enemyBehaviour : MonoBehaviour {

	public GameObject point1;
	public GameObject point2;
	public GameObject point3;
	public float distance3;
	public float distance4;
	public GameObject player;
	public float distance1;
	public float distance2;
	public float firstshoot;
	/// <summary>
	/// Set by a strike; cleared by patrol frames and the timer reset, which lets the next strike go.
	/// </summary>
	public bool  attacking;
	public float speed;
	public float runspeed;

	
	/// <summary>
	/// Current patrol target, cycling 1 to 2 to 3 and back to 1.
	/// </summary>
	public int movepoint;
	/// <summary>
	/// Countdown in seconds, spent only during melee frames.
	/// </summary>
	public float timerss;
	
	
	// Use this for initialization
	void Start () {

		// Update uses this reference every frame, so the scene needs an object tagged Player.
		player  = GameObject.FindGameObjectWithTag ("Player");
		
		
		firstshoot = 0f;
		timerss = 1f;
		movepoint =  1;	
		// Units per second passed to MoveTowards in every movement branch.
		speed = 2f;	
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
			// Each waypoint reached within 2 units selects the next one; the checks run in order,
			// so the last match wins.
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
			
			// Patrol needs the player at 30 or more units; e.g. distance4 = 45 keeps walking the
			// waypoints.
			if(firstshoot == 0 && distance4 >= 30 )
			{
				attacking = false;
				if(movepoint == 1)
				{
					// The same clip plays while patrolling, chasing and returning after the player
					// dies.
					this.GetComponent<Animation> ().Play("Charge_Hit");
					this.transform.position = Vector3.MoveTowards(this.transform.position , point1.transform.position, speed*Time.deltaTime);
					this.transform.LookAt(point1.transform.position);
				}
				if(movepoint == 2)
				{
					this.GetComponent<Animation> ().Play("Charge_Hit");
					this.transform.position = Vector3.MoveTowards(this.transform.position , point2.transform.position, speed*Time.deltaTime);
					this.transform.LookAt(point2.transform.position);
				}
				if(movepoint == 3)
				{
					this.GetComponent<Animation> ().Play("Charge_Hit");
					this.transform.position = Vector3.MoveTowards(this.transform.position , point3.transform.position, speed*Time.deltaTime);
					this.transform.LookAt(point3.transform.position);
					
				}
			}
			else if(firstshoot >= 0 && distance4 < 30 && distance4 >= 5 )
			{
				// Between 5 and 30 units the enemy closes in on the player instead of patrolling.
				this.GetComponent<Animation> ().Play("Charge_Hit");
				this.transform.position = Vector3.MoveTowards(this.transform.position , player.transform.position, speed*Time.deltaTime);
				this.transform.LookAt(player.transform.position);
				
			}
			else if(firstshoot >= 0 && distance4 < 5 && this.gameObject.GetComponent<Level3EnemyHealth >().currentHealth >0)
			{
				// Under 5 units with health above zero, TakeDamage(1) is called on the player's
				// Health once each time the timerss second starts over.
				this.GetComponent<Animation> ().Play("Attack_1");
				if(!attacking)
					player.GetComponent<Health >().TakeDamage(1);
				attacking = true;
				timerss -= Time.deltaTime;
				this.transform.position = Vector3.MoveTowards(this.transform.position , player.transform.position, speed*Time.deltaTime);
				this.transform.LookAt(player.transform.position);
				
			}
			// The death clip is played after the branches above, so it overrides them while health
			// is at or below zero.
			if(this.gameObject.GetComponent<Level3EnemyHealth >().currentHealth <= 0)
			{
				this.GetComponent<Animation> ().Play("Death_1");
			}
			// Once a second of melee time has passed, the flag is cleared and the countdown
			// refilled.
			if(timerss <= 0)
			{
				attacking = false;
				timerss = 1f;
			}
		}
		else if(Health.PlayerDead == true)
		{
			// Covers movepoint 0 to 3, so after the player dies the enemy always heads for point3.
			if(movepoint == 3 || movepoint == 1 || movepoint == 0 || movepoint == 2)
			{
				this.GetComponent<Animation> ().Play("Charge_Hit");
				this.transform.position = Vector3.MoveTowards(this.transform.position , point3.transform.position, speed*Time.deltaTime);
				this.transform.LookAt(point3.transform.position);
			}
		}
		
	}
	
	
}
