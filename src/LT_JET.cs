/*
 * Drives an enemy that walks a loop of three waypoints and stops to face the player within 70
 * units. It plays death once firstshoot reaches 1 and awards points a single time. Distances are
 * recomputed every frame.
 */
using UnityEngine;

public class LT_JET : MonoBehaviour {

	public GameObject point1;
	public GameObject point2;
	public GameObject point3;
	public float distance1;
	public float distance2;
	public float distance3;
	public Animator anim;
	public float firstshoot;
	public float distance4;
	public GameObject player;
	public bool isfiring;

	public float speed;
	public float runspeed;

	public int movepoint;

	public bool togglegamescore;
	public GameObject scorer;
	
	// Use this for initialization
	void Start () {
		player = GameObject.Find("Player");
		firstshoot = 0.0f;
		anim = gameObject.GetComponent<Animator>();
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

		// Coming within 6 units of a waypoint moves the target along 1, 2, 3, 1. The checks run in
		// order, so if waypoints 1 and 2 are both within range, movepoint ends at 3.
		if (distance1 < 6.0f) 
  		{	
			movepoint = 2;
		}
		
		if (distance2 < 6.0f) 
		{	
			movepoint = 3;
		}
		
		if (distance3 < 6.0f) 
		{	
			movepoint = 1;
		}

		// The enemy patrols only while firstshoot is exactly zero and the player is more than 70
		// units away.
		if(firstshoot == 0.0f && distance4 > 70.0f)
		{
			isfiring = false;

			if (movepoint == 1) 
			{	
				anim.SetBool("IsWalking", true);
				anim.SetBool("Isdead", false);//죽기
				anim.SetBool("Isidle", false);//서성이기
				anim.SetBool("IsWalkBack", false);//후퇴하기

				// MoveTowards never overshoots and moves at most speed * deltaTime per frame. At
				// speed 3 and a 0.02 s frame, that is 0.06 units.
				transform.position = Vector3.MoveTowards (transform.position, point1.transform.position, speed * Time.deltaTime);
				
				transform.LookAt (point1.transform.position);
				
			}
			
			if (movepoint == 2) 
			{	
				anim.SetBool("IsWalking", true);
				anim.SetBool("Isdead", false);//죽기
				anim.SetBool("Isidle", false);//서성이기
				anim.SetBool("IsWalkBack", false);//후퇴하기

				transform.position = Vector3.MoveTowards (transform.position, point2.transform.position, speed * Time.deltaTime);
				
				transform.LookAt (point2.transform.position);
				
			}
			
			if (movepoint == 3) 
			{	
				anim.SetBool("IsWalking", true);
				anim.SetBool("Isdead", false);//죽기
				anim.SetBool("Isidle", false);//서성이기
				anim.SetBool("IsWalkBack", false);//후퇴하기

				transform.position = Vector3.MoveTowards (transform.position, point3.transform.position, speed * Time.deltaTime);
				
				transform.LookAt (point3.transform.position);
			}


		}

		// At 70 units or closer, patrol stops: the enemy turns to the player, idles, and raises
		// isfiring.
		if (firstshoot == 0.0f && distance4 <= 70.0f)
		{
			isfiring = true;
			transform.LookAt(player.transform.position);
			
			anim.SetBool("IsWalking", false);//안걷기 
			anim.SetBool("Isdead", false);//죽기
			anim.SetBool("Isidle", true);//서성이기
			anim.SetBool("IsWalkBack", false);//후퇴하기

		}

		// This block runs every frame until the object is destroyed. Clearing togglegamescore
		// limits the reward to one grant of 100 points and one count increment.
		if (firstshoot >= 1.0f)
		{
			isfiring = false;
			anim.SetBool("IsWalking", false);//안걷기 
			anim.SetBool("Isdead", true);//죽기
			anim.SetBool("Isidle", false);//서성이기
			anim.SetBool("IsWalkBack", false);//후퇴하기
			Destroy(gameObject, 1.5f);

			if (togglegamescore == true)
			{
				Debug.Log("Score is increased");
				scorer.GetComponent<score>().GameScore = scorer.GetComponent<score>().GameScore + 100;
				scorer.GetComponent<score>().count = scorer.GetComponent<score>().count + 1;
				togglegamescore = false;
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
