/*
 * Moves one enemy every frame through patrol, chase and melee states, chosen by its distance to
 * the Player-tagged object, and reads Level5enemyHealth on the same object to gate the attack and
 * play the death clip. Patrol progress is held in movepoint, which advances once the enemy is
 * within 2 units of the current waypoint. Start must run before Update, because Update
 * dereferences the player it looks up.
 */
using UnityEngine;

public class Level5LastEnemyBehav : MonoBehaviour {
	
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
	/// Set by a strike; patrol frames or the timerss countdown clear it, which lets the next strike
	/// go.
	/// </summary>
	public bool  attacking;
	public float speed;
	public float runspeed;

	
	/// <summary>
	/// Waypoint the patrol heads for: 1, 2 or 3, wrapping from 3 back to 1.
	/// </summary>
	public int movepoint;
	/// <summary>
	/// Seconds of accumulated attack frames left before attacking is cleared; refilled to 1 each
	/// time it runs out.
	/// </summary>
	public float timerss;
	
	
	// Use this for initialization
	void Start () {

		player  = GameObject.FindGameObjectWithTag ("Player");
		
		
		firstshoot = 0f;
		timerss = 1f;
		movepoint =  1;	
		speed = 2f;	
		attacking = false;
		runspeed = 8f;
	}
	
	// Update is called once per frame
	void Update () {
		
		// All four distances are refreshed before any decision, so every branch below sees this
		// frame's positions.
		distance1 =   Vector3.Distance (transform.position , point1.transform.position);
		distance2 = Vector3 .Distance (transform.position , point2.transform.position);
		distance3 = Vector3 .Distance (transform.position , point3.transform.position);
		distance4 = Vector3 .Distance (transform.position , player.transform.position);

		if(Health.PlayerDead == false)
		{
			// Checked in the order 1, 2, 3, so if two waypoints are both within 2 units the later
			// check wins, e.g. near point1 and point2 at once leaves movepoint at 3.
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
			
			// Bands by player distance: for example 31 patrols, 12 chases and 4 attacks.
			if(firstshoot == 0 && distance4 >= 30 )
			{
				attacking = false;
				if(movepoint == 1)
				{
					this.GetComponent<Animation> ().Play("Walk");
					this.transform.position = Vector3.MoveTowards(this.transform.position , point1.transform.position, speed*Time.deltaTime);
					this.transform.LookAt(point1.transform.position);
				}
				if(movepoint == 2)
				{
					this.GetComponent<Animation> ().Play("Walk");
					this.transform.position = Vector3.MoveTowards(this.transform.position , point2.transform.position, speed*Time.deltaTime);
					this.transform.LookAt(point2.transform.position);
				}
				if(movepoint == 3)
				{
					this.GetComponent<Animation> ().Play("Walk");
					this.transform.position = Vector3.MoveTowards(this.transform.position , point3.transform.position, speed*Time.deltaTime);
					this.transform.LookAt(point3.transform.position);
					
				}
			}
			else if(firstshoot >= 0 && distance4 < 30 && distance4 >= 5 )
			{
				// Chase band from 5 up to 30 units, moving at the same walking speed as the
				// patrol.
				this.GetComponent<Animation> ().Play("Walk");
				this.transform.position = Vector3.MoveTowards(this.transform.position , player.transform.position, speed*Time.deltaTime);
				this.transform.LookAt(player.transform.position);
				
			}
			else if(firstshoot >= 0 && distance4 < 5 && this.gameObject.GetComponent<Level5enemyHealth >().currentHealth >0)
			{
				// Melee band under 5 units while health is above zero; TakeDamage(1) is called
				// once each time the timerss second starts over.
				this.GetComponent<Animation> ().Play("Attack_1");
				if(!attacking)
					player.GetComponent<Health >().TakeDamage(1);
				attacking = true;
				// The timer only drains while in melee range, so attacking clears after about one
				// second of time spent there.
				timerss -= Time.deltaTime;
				this.transform.position = Vector3.MoveTowards(this.transform.position , player.transform.position, speed*Time.deltaTime);
				this.transform.LookAt(player.transform.position);
				
			}
			// Runs after the state branches, so this clip replaces whatever they started this
			// frame.
			if(this.gameObject.GetComponent<Level5enemyHealth >().currentHealth <= 10)
			{
				this.GetComponent<Animation> ().Play("Death");
			}
			if(timerss <= 0)
			{
				attacking = false;
				timerss = 1f;
			}
		}
		else if(Health.PlayerDead == true)
		{
			// True for every value movepoint takes, so once the player is dead every such enemy
			// walks to point3.
			if(movepoint == 3 || movepoint == 1 || movepoint == 0 || movepoint == 2)
			{
				this.GetComponent<Animation> ().Play("Walk");
				this.transform.position = Vector3.MoveTowards(this.transform.position , point3.transform.position, speed*Time.deltaTime);
				this.transform.LookAt(point3.transform.position);
			}
		}
		
	}
	
	
}
