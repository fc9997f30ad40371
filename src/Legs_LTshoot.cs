/*
 * Fires projectiles for an enemy using the isfiring flag and distance4 kept up to date by the
 * Legs_LT component on the same object. Each frame that is firing and inside one of five bands up
 * to 85 units lowers timer; reaching zero spawns a bullet and a muzzle effect at point and resets
 * timer to one second. The band sets only the launch speed.
 */
using UnityEngine;

public class Legs_LTShoot : MonoBehaviour {

	public float speed;
	public GameObject Muzzle;
	public Rigidbody bullet;
	public GameObject player;
	public GameObject point;
	
	public float timer;
	public Transform target;
	private Legs_LT robot;
	// Use this for initialization
	void Start () 
	{
		robot = GetComponent<Legs_LT>();
		// The first bullet needs 4 seconds of accumulated in-band firing, and later ones need one
		// second each.
		timer = 4.0f;
		speed = 105f;

	}
	
	// Update is called once per frame
	void Update () 
	{
		
		if(robot.isfiring && robot.distance4 >70f && robot.distance4 <=85f)
		{  
			
			speed = 275f;

			timer = timer - Time.deltaTime;
			if (timer <= 0) 
			{
				Rigidbody LTBullet2 = Instantiate(bullet, point.transform.position, transform.rotation) as Rigidbody;
				LTBullet2.velocity = transform.TransformDirection(new Vector3(0, 0, speed));
				Instantiate(Muzzle, point.transform.position,transform.rotation);
				timer = 1;
			}
			
		}
		
		
		// The bands are disjoint, so a frame never decrements timer twice. A distance of exactly
		// 70 belongs here, not to the 70 to 85 band.
		if(robot.distance4 >60f&&robot.distance4 <=70f && robot.isfiring)
		{  
			speed = 255f;
			timer = timer - Time.deltaTime;
			if (timer <= 0) 
			{
				Rigidbody LTBullet2 = Instantiate(bullet, point.transform.position, transform.rotation) as Rigidbody;
				// The bullet starts at point but takes the enemy's rotation, so it flies along the
				// enemy's forward axis at 255 units per second in this band.
				LTBullet2.velocity = transform.TransformDirection(new Vector3(0, 0, speed));
				Instantiate(Muzzle, point.transform.position,transform.rotation);
				timer = 1;
			}
			
		}
		
		if(robot.distance4 >=40f&&robot.distance4 <=60f && robot.isfiring)
		{  
			speed = 248f;
			timer = timer - Time.deltaTime;
			if (timer <= 0) 
			{
				Rigidbody LTBullet2 = Instantiate(bullet, point.transform.position, transform.rotation) as Rigidbody;
				LTBullet2.velocity = transform.TransformDirection(new Vector3(0, 0, speed));
				Instantiate(Muzzle, point.transform.position,transform.rotation);
				timer = 1;
			}
			
		}

		if(robot.distance4 >25f && robot.distance4 <40f && robot.isfiring)
		{  
			speed = 225f;
			timer = timer - Time.deltaTime;
			if (timer <= 0) 
			{
				Rigidbody LTBullet2 = Instantiate(bullet, point.transform.position, transform.rotation) as Rigidbody;
				LTBullet2.velocity = transform.TransformDirection(new Vector3(0, 0, speed));
				Instantiate(Muzzle, point.transform.position,transform.rotation);
				timer = 1;
			}
		}
		
		// Closer than 25 units, bullets leave at 210 units per second. A distance of exactly 0
		// matches no band.
		if(robot.distance4 >0f && robot.distance4 <=25f && robot.isfiring)
		{  
			speed= 210f;
			timer = timer - Time.deltaTime;
			if (timer <= 0) 
			{
				Rigidbody LTBullet2 = Instantiate(bullet, point.transform.position, transform.rotation) as Rigidbody;
				LTBullet2.velocity = transform.TransformDirection(new Vector3(0, 0, speed));
				Instantiate(Muzzle, point.transform.position,transform.rotation);
				timer = 1;
			}
		}
		
	}
	
}
