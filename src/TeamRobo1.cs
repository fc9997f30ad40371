//基本同teamleverobot1

using UnityEngine;

public class TeamRobo1 : MonoBehaviour {
	public GameObject point1;
	public GameObject point2;
	public GameObject point3;
	public float distance3;
	/// <summary>
	/// anim, distance4 and isfiring belong to this robot; its TeamRobo1Shoot reads distance4 and
	/// isfiring.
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
	// Use this for initialization
	void Start () {
		
		// The player is found by the object name "Legs_Heavy_lvl3", and Update reads its position
		// every frame.
		player = GameObject.Find ("Legs_Heavy_lvl3");
		firstshoot = 0.0f;
		anim=gameObject.GetComponent<Animator>();
		movepoint = 1;
		speed = 3.0f;
		togglegamescore = true;
		isfiring = false;
		runspeed = 8.0f;
	}
	
	// Update is called once per frame
	void Update () {
		
		distance1 = Vector3.Distance (transform.position, point1.transform.position);
		distance2 = Vector3.Distance (transform.position, point2.transform.position);
		distance3 = Vector3.Distance (transform.position, point3.transform.position);
		distance4 = Vector3.Distance (transform.position, player.transform.position);
		// Within 6 units of a waypoint the target moves on, 1→2→3→1. Later checks win, so a robot
		// near both point3 and point1 picks 1.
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
		
		
		
		// Beyond 70 units from the player the robot clears isfiring and walks toward the current
		// waypoint at speed, which is 3 from Start.
		if(firstshoot==0&&distance4>70.0f)
		{
			isfiring=false;
			
			if(movepoint==1)
			{
				anim.SetBool("IsWalking",true);
				anim.SetBool("Isdead",false);
				anim.SetBool("Isidle",false);
				// This Animator is driven through IsWalkBack where TeamLevelRobot1 uses IsRunning.
				anim.SetBool("IsWalkBack",false);
				transform.position = Vector3.MoveTowards(transform.position, point1.transform.position, speed * Time.deltaTime);
				transform.LookAt(point1.transform.position);
			}
			if(movepoint==2)
			{
				anim.SetBool("IsWalking",true);
				anim.SetBool("Isdead",false);
				anim.SetBool("Isidle",false);
				anim.SetBool("IsWalkBack",false);
				transform.position = Vector3.MoveTowards(transform.position, point2.transform.position, speed * Time.deltaTime); 
				transform.LookAt(point2.transform.position);
			}
			if(movepoint==3)
			{
				anim.SetBool("IsWalking",true);
				anim.SetBool("Isdead",false);
				anim.SetBool("Isidle",false);
				anim.SetBool("IsWalkBack",false);
				transform.position = Vector3.MoveTowards(transform.position, point3.transform.position, speed * Time.deltaTime); 
				transform.LookAt(point3.transform.position);
			}
			
			
		}
		
		
		// Within 70 units the robot stops, faces the player and switches to the idle animation,
		// while isfiring lets TeamRobo1Shoot shoot.
		if(firstshoot==0&&distance4<=70.0f)
		{	
			isfiring=true;
			transform.LookAt(player.transform.position);
			anim.SetBool("IsWalking",false);
			anim.SetBool("Isdead",false);
			anim.SetBool("Isidle",true);
			anim.SetBool("IsWalkBack",false);
			
			
		}
		// Both living states need firstshoot to be exactly 0, so from 1 upward only this death
		// state runs, whatever the distance.
		if(firstshoot>=1)
		{	
			isfiring=false;
			
			
			anim.SetBool("IsWalking",false);
			anim.SetBool("Isdead",true);
			anim.SetBool("Isidle",false);
			anim.SetBool("IsWalkBack",false);
			// This is scheduled again on every frame while dead; togglegamescore limits the 100
			// points and the count increase to the first such frame.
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
