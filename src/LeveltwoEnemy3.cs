/*
 * Runs a ranged enemy that patrols three waypoints until the object named Player comes within 70
 * units, then stops, faces it and raises its isfiring flag. LeveltwoEnemy3Shoot reads that
 * flag and its distance4 to decide when and how fast to fire. When firstshoot reaches 1 or
 * more, the enemy plays its death state, is destroyed after 1.5 seconds and adds 100 to the score
 * once.
 */
using UnityEngine;

public class LeveltwoEnemy3 : MonoBehaviour {
	
	public GameObject point1;
	public GameObject point2;
	public GameObject point3;
	public float distance3;

	public Animator anim;
	/// <summary>
	/// Rewritten by this enemy's Update every frame.
	/// </summary>
	public float distance4;
	public GameObject player;
	public float distance1;
	public float distance2;
	public float firstshoot;
	/// <summary>
	/// Signal read by LeveltwoEnemy3Shoot; true only in the facing-the-player state.
	/// </summary>
	public bool  isfiring;
	public float speed;
	public float runspeed;

	
	public int movepoint;
	
	
	public bool togglegamescore =false;
	public GameObject scorer;
	// Use this for initialization
	void Start () {
		
		// Looked up by name, not by tag as in the other enemy behaviours.
		player  = GameObject.Find ("Player");
		
		firstshoot = 0f;
		anim = this.gameObject.GetComponent<Animator>();
		movepoint =  1;	
		speed = 3f;	
        togglegamescore = true;
		isfiring = false;
		runspeed = 8f;
	}
	
	// Update is called once per frame
	void Update () {
		
		distance1 =   Vector3.Distance (transform.position , point1.transform.position);
		distance2 = Vector3 .Distance (transform.position , point2.transform.position);
		distance3 = Vector3 .Distance (transform.position , point3.transform.position);
		distance4 = Vector3 .Distance (transform.position , player.transform.position);
		// Waypoints count as reached within 6 units here, wider than the 2 used by the other
		// behaviours.
		if(distance1 <6f)
		{
			movepoint = 2;
		}
		if(distance2 < 6f)
		{
			movepoint = 3;
		}
		if(distance3 < 6f)
		{
			movepoint = 1;
		}
		
		// Beyond 70 units the enemy walks its patrol, e.g. at distance 90 it heads for the current
		// waypoint.
		if(firstshoot == 0 && distance4 > 70f )
		{
			isfiring = false;
			if(movepoint == 1)
			{
				anim.SetBool("IsWalking" , true);
				anim.SetBool("Isdead" , false);
				anim.SetBool("Isidle" , false);
				anim.SetBool("IsWalkBack" , false);
				this.transform.position = Vector3.MoveTowards(this.transform.position , point1.transform.position, speed*Time.deltaTime);
				this.transform.LookAt(point1.transform.position);
			}
			if(movepoint == 2)
			{
				anim.SetBool("IsWalking" , true);
				anim.SetBool("Isdead" , false);
				anim.SetBool("Isidle" , false);
				anim.SetBool("IsWalkBack" , false);
				this.transform.position = Vector3.MoveTowards(this.transform.position , point2.transform.position, speed*Time.deltaTime);
				this.transform.LookAt(point2.transform.position);
			}
			if(movepoint == 3)
			{
				anim.SetBool("IsWalking" , true);
				anim.SetBool("Isdead" , false);
				anim.SetBool("Isidle" , false);
				anim.SetBool("IsWalkBack" , false);
				this.transform.position = Vector3.MoveTowards(this.transform.position , point3.transform.position, speed*Time.deltaTime);
				this.transform.LookAt(point3.transform.position);
			}
		}
		else if(firstshoot == 0 && distance4 <= 70f )
		{
			isfiring = true;
			this.transform.LookAt(player.transform.position);
			anim.SetBool("IsWalking" , false);
			anim.SetBool("Isdead" , false);
			anim.SetBool("Isidle" , true);
			anim.SetBool("IsWalkBack" , false);
		}
		// OnCollisionEnter raises firstshoot, and the patrol and idle branches need it at 0, so
		// from here on the enemy only plays the dead state.
		if(firstshoot >= 1f)
		{
			isfiring = false;
			anim.SetBool("IsWalking" , false);
			anim.SetBool("Isdead" , true);
			anim.SetBool("Isidle" , false);
			anim.SetBool("IsWalkBack" , false);

			Destroy (this.gameObject , 1.5f);
			// Update keeps reaching this block until the object is destroyed, so the flag limits
			// the award to one.
			if(togglegamescore == true)
			{
				Debug.Log("Score is increased");
				scorer.GetComponent<score>().GameScore += 100;
				scorer.GetComponent<score>().count ++;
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
