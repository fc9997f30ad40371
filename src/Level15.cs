/*
 * Moves an enemy robot between three states every frame. While unhit and the player is more than
 * 70 units off, it walks a point1, point2, point3 loop. Within 70 it halts to face the player with
 * isfiring true, which Level15Shoot uses. After a bullet or rocket hit it shows Isdead, scores
 * once and is destroyed 1.5 seconds on.
 */
using UnityEngine;

public class Level15 : MonoBehaviour 
{
	public GameObject point1,point2,point3;
	public float distance3;
	public Animator anim;
	public float distance4;
	public GameObject player;
	public float distance1,distance2,firstshoot;
	public bool isfiring;
	public float speed,runspeed;
	public int movepoint;
	public bool togglegamescore;
	public GameObject scorer;

	void Start ()
	{
		// The player is looked up by name, so an object called Player must exist; Update reads its
		// transform every frame.
		player=GameObject.Find ("Player");
		firstshoot=0;
		anim=gameObject.GetComponent<Animator>();
		movepoint=1;
		speed=3;
		togglegamescore=true;
		isfiring=false;
		runspeed=8;
	}

	void Update()
	{
		distance1=Vector3.Distance(this.transform.position,point1.transform.position);
		distance2=Vector3.Distance(this.transform.position,point2.transform.position);
		distance3=Vector3.Distance(this.transform.position,point3.transform.position);
		distance4=Vector3.Distance(this.transform.position, player.transform.position);
		

		// Each check moves the target to the next waypoint once within 6 units, so the robot
		// cycles 1, 2, 3, 1.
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
		
		if(firstshoot==0 && distance4>70)
		{
			isfiring=false;
			if(movepoint==1)
			{
				anim.SetBool("IsWalking",true);
				anim.SetBool("Isdead",false);
				anim.SetBool("Isidle",false);
				anim.SetBool("IsWalkBack",false);	
				transform.position=Vector3.MoveTowards(transform.position, point1.transform.position, speed * Time.deltaTime);
				transform.LookAt(point1.transform.position);
			}
			if(movepoint==2)
			{	
				anim.SetBool("IsWalking",true);
				anim.SetBool("Isdead",false);
				anim.SetBool("Isidle",false);
				anim.SetBool("IsWalkBack",false);
				transform.position=Vector3.MoveTowards(transform.position, point2.transform.position, speed * Time.deltaTime);
				transform.LookAt(point2.transform.position);
			}
			if(movepoint==3)
			{
				anim.SetBool("IsWalking",true);
				anim.SetBool("Isdead",false);
				anim.SetBool("Isidle",false);
				anim.SetBool("IsWalkBack",false);
				transform.position=Vector3.MoveTowards(transform.position, point3.transform.position, speed * Time.deltaTime);
				transform.LookAt(point3.transform.position);
			}
		}
		
		// Because this test is <=70 and the patrol test is >70, the two living branches never both
		// run.
		if(firstshoot==0 && distance4<=70)
		{
			isfiring=true;
			transform.LookAt(player.transform.position);
			anim.SetBool("IsWalking",false);
			anim.SetBool("Isdead",false);
			anim.SetBool("Isidle",true);
			anim.SetBool("IsWalkBack",false);
		}

		if(firstshoot>=1)
		{
			isfiring=false;
			anim.SetBool("IsWalking",false);
			anim.SetBool("Isdead",true);
			anim.SetBool("Isidle",false);
			anim.SetBool("IsWalkBack",false);
			// Destroy is called on every frame of this branch; togglegamescore below keeps the
			// +100 score and count from repeating.
			Destroy(gameObject,1.5f);
			if(togglegamescore==true)
			{
				Debug.Log ("Score is increased");
				scorer.GetComponent<score>().GameScore+=100;
				scorer.GetComponent<score>().count+=1;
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
