/*
 * Drives one patrolling robot every frame. It measures its distance to three waypoints and to the
 * player, moves on to the next waypoint when close to the current one, and then picks one of three
 * states. Beyond 70 units it walks toward its waypoint. Within 70 units it stops and faces the
 * player, setting its isfiring flag that TeamLevelRobot1Shoots reads along with its
 * distance4. Once firstshoot reaches 1 it plays the death animation, is destroyed 1.5 seconds
 * later and adds to the score once.
 */
using UnityEngine;

public class TeamLevelRobot1 : MonoBehaviour {
	//first moving cycle
	public GameObject point1;
	public GameObject point2;
	public GameObject point3;
	public float distance3;
	/// <summary>
	/// anim, distance4 and isfiring belong to this robot; its TeamLevelRobot1Shoots reads distance4
	/// and isfiring.
	/// </summary>
	public Animator anim;
	public float distance4;
	public GameObject player;
	public float distance1;
	public float distance2;
	public float firstshoot;
	public bool isfiring;
	public float speed;
	public float runspeed;
	public int movepoint;
	public bool togglegamescore;
	public GameObject scorer;
	

	void Start()
	{
		// Needs a scene object named "Player", because Update reads player's position every frame.
		player = GameObject.Find ("Player");
		firstshoot = 0.0f;
		anim=gameObject.GetComponent<Animator>();
		movepoint = 1;
		speed = 3.0f;
		togglegamescore = true;
		isfiring = false;
		runspeed = 8.0f;
	}
	
	void Update () {
		 
	
		print (distance4);//the distance between the robot and player
		
		distance1 = Vector3.Distance (transform.position, point1.transform.position);
		distance2 = Vector3.Distance (transform.position, point2.transform.position);
		distance3 = Vector3.Distance (transform.position, point3.transform.position);
		distance4 = Vector3.Distance (transform.position, player.transform.position);
		// Coming within 6 units of a waypoint switches the target to the next one, giving the
		// cycle 1→2→3→1. The checks run in order, so a robot within 6 units of both point3 and
		// point1 ends with movepoint 1.
		if(distance1<6)
		{
			movepoint=2;
		}
		
		if(distance2<6)
		{
			movepoint=3;
		}
		
		if(distance3<6)
		{
			movepoint=1;
		}
		
		
		
		if(firstshoot==0&&distance4>70.0f)// if the player is out of the attck the robot will do the patrol
		{
			isfiring=false;
			
			if(movepoint==1)// robot will walk to point1 first
			{
				anim.SetBool("IsWalking",true);
				anim.SetBool("Isdead",false);
				anim.SetBool("Isidle",false);
				anim.SetBool("IsRunning",false);
				// MoveTowards never overshoots. With speed 3 and a 0.02 s frame the robot steps
				// 0.06 units, and the 6-unit radius switches the target before the point is
				// reached.
				transform.position = Vector3.MoveTowards(transform.position, point1.transform.position, speed * Time.deltaTime);
				transform.LookAt(point1.transform.position);
			}
			if(movepoint==2)// robot will walk to point2 second
			{
				anim.SetBool("IsWalking",true);
				anim.SetBool("Isdead",false);
				anim.SetBool("Isidle",false);
				anim.SetBool("IsRunning",false);
				transform.position = Vector3.MoveTowards(transform.position, point2.transform.position, speed * Time.deltaTime); 
				transform.LookAt(point2.transform.position);
			}
			if(movepoint==3)// robot will walk to point3 last
			{
				anim.SetBool("IsWalking",true);
				anim.SetBool("Isdead",false);
				anim.SetBool("Isidle",false);
				anim.SetBool("IsRunning",false);
				transform.position = Vector3.MoveTowards(transform.position, point3.transform.position, speed * Time.deltaTime); 
				transform.LookAt(point3.transform.position);
			}
			
			
		}
		
		
		// In this state the robot does not move; it only turns toward the player.
		if(firstshoot==0&&distance4<=70.0f) // if the player is into the defened area (within 70) the robot will stop and start to attck the player
		{	
			isfiring=true;
			transform.LookAt(player.transform.position);
				anim.SetBool("IsWalking",true);
				anim.SetBool("Isdead",false);
				anim.SetBool("Isidle",false);
				anim.SetBool("IsRunning",false);
			
		
			
		}
		if(firstshoot>=1)// if the player hits the attack the robot will turn to dead animation and desrtoied after
		{	
			isfiring=false;
			
			
				anim.SetBool("IsWalking",false);
				anim.SetBool("Isdead",true);
				anim.SetBool("Isidle",false);
				anim.SetBool("IsRunning",false);
				// This is scheduled again on every frame while dead, so togglegamescore is what
				// limits the award of 100 points and one count to the first such frame.
				Destroy(gameObject,1.5f);
			
			if(togglegamescore==true)
			{
			Debug.Log("Score is increased");
			scorer.GetComponent<score>().GameScore+=(100);
			scorer.GetComponent<score>().count++;
			togglegamescore=false;
			}
		}
	}

	// A hit by the player's bullet or rocket starts the death state in Update.
	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag == "Bullet" || col.gameObject.tag == "Rocket")
			firstshoot++;
	}
}
