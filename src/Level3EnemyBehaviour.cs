/*
 * Moves a melee enemy. While the player lives, it patrols three waypoints, chases the player
 * inside 30 units and attacks inside 5 units. Once the player is dead, it heads for point3. It
 * reads currentHealth from Level3EnemyHealth to stop attacking and to play its death clip, and it
 * deals damage through the player's Health component. Clips are played by name on the legacy
 * Animation component.
 */
using UnityEngine;

public class Level3EnemyBehaviour : MonoBehaviour {
	public GameObject point1;
	
	public GameObject point2;
	
	public GameObject point3;
	public float distance3;
	public float distance4;



	public GameObject player;
	public float distance1;
	public float distance2;

	public float firstshoot;
	public bool attacking;
	
	public float speed;
	public float runspeed;
	public int movepoint;

	
	/// <summary>
	/// Counts down while attacking, and damage is allowed again when it reaches 0.
	/// </summary>
	public float timerss;
	
	
	// Use this for initialization
	void Start () {
		// The player is found by tag, so the Player tag must be on exactly the object that carries
		// Health.
		player=GameObject.FindGameObjectWithTag("Player");
		firstshoot=0;
		timerss=1;
		movepoint=1;
		speed=2;
		attacking=false;
		runspeed=8;
		
	}
	
	// Update is called once per frame
	void Update () {
		distance1=Vector3.Distance(transform.position,point1.transform.position);
		distance2=Vector3.Distance(transform.position,point2.transform.position);
		distance3=Vector3.Distance(transform.position,point3.transform.position);
		distance4=Vector3.Distance(transform.position,player.transform.position);
		if(Health.PlayerDead==false)
		{
		// Waypoints count as reached within 2 units, and reaching one moves the target to the next
		// in the loop 1, 2, 3.
		if (distance1<2)
			{
				movepoint=2;
				
			}
		if (distance2<2)
			{
				movepoint=3;
			}
		if (distance3<2)
			{
				movepoint=1;
			}
		// The patrol, chase and attack tests form one else-if chain, so only one of them runs per
		// frame. At exactly 30 units the enemy patrols, and at exactly 5 it attacks.
		if(firstshoot==0 && distance4>=30)
				{
					attacking=false;
					if(movepoint==1)
					{
						GetComponent<Animation>().Play("Run");
						transform.position=Vector3.MoveTowards(transform.position,point1.transform.position,speed*Time.deltaTime);
						transform.LookAt(point1.transform.position);
					}
					if(movepoint==2)
					{
					GetComponent<Animation>().Play("Run");
						transform.position=Vector3.MoveTowards(transform.position,point2.transform.position,speed*Time.deltaTime);
						transform.LookAt(point2.transform.position);
					}
					if(movepoint==3)
					{
					GetComponent<Animation>().Play("Run");
						transform.position=Vector3.MoveTowards(transform.position,point3.transform.position,speed*Time.deltaTime);
						transform.LookAt(point3.transform.position);
					}
				}
			else 
			if( firstshoot>=0 && distance4< 30 && distance4>=5)
           {
		GetComponent<Animation>().Play("Run");
				transform.position=Vector3.MoveTowards(transform.position,player.transform.position,speed*Time.deltaTime);	
				transform.LookAt(player.transform.position);			
						   // run towards the player
           }
		else if (firstshoot>=0  && distance4 < 5 && GetComponent<Level3EnemyHealth>().currentHealth>0) { 
		GetComponent<Animation>().Play("Attack_1");
				if(!attacking)
					player.GetComponent<Health>().TakeDamage(1); // attack distance
				attacking=true;
				timerss-=Time.deltaTime;				
				transform.position=Vector3.MoveTowards(transform.position,player.transform.position,speed*Time.deltaTime);	
				transform.LookAt(player.transform.position);
			}
		// This check runs after the chain, so Death_3 replaces any clip the chain started in the
		// same frame.
		if(GetComponent<Level3EnemyHealth>().currentHealth<=0)
		{
			GetComponent<Animation>().Play("Death_3");
			
			}
			// This reset runs on every frame, but timerss only decreases in the attack branch.
			if(timerss <=0)
				{
					attacking=false;
					timerss=1;
				}
		} else if(Health.PlayerDead==true)
		{
			// The condition covers movepoint 0 to 3, which includes every value this script
			// assigns, so after the player dies the enemy runs to point3.
			if( movepoint==3 || movepoint==1 || movepoint==0 || movepoint==2)
				{
					GetComponent<Animation>().Play("Run");
					transform.position=Vector3.MoveTowards(transform.position,point3.transform.position,speed*Time.deltaTime);
					transform.LookAt(point3.transform.position);
				}
			
		        }
		}
}
