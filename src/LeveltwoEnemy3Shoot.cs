/*
 * Fires projectiles for the ranged level-two enemy, driven entirely by the isfiring and
 * distance4 that the LeveltwoEnemy3 on the same object writes. Each distance band sets its own
 * projectile speed, and all bands share one countdown: 4 seconds before the first shot, then 1
 * second between shots. The countdown only drains while some band is active, so it pauses
 * whenever the enemy is not firing.
 */
using UnityEngine;

public class LeveltwoEnemy3Shoot : MonoBehaviour {
	
	public float speed;
	public GameObject Muzzle ;
	public Rigidbody bullet;
	public GameObject player;
	public GameObject point;
	/// <summary>
	/// Seconds until the next shot; starts at 4 and refills to 1 after each one.
	/// </summary>
	public float timer ;
	public Transform target ;
	private LeveltwoEnemy3 robot;
	// Use this for initialization
	void Start () {
		robot = GetComponent<LeveltwoEnemy3>();

		timer = 4f;
		speed =105f;

	}
	
	// Update is called once per frame
	void Update () {
		// Farthest band, above 70 and up to 85 units, uses the fastest projectile at 275.
		if(robot.isfiring == true && robot.distance4 >70f && robot.distance4 <= 85f)
		{
			speed =275f;
			timer -= Time.deltaTime;
			if(timer <= 0)
			{
				// The projectile and muzzle effect are placed at point, and TransformDirection
				// sends the projectile along this object's forward at the band's speed.
				Rigidbody instantiatedProjectile =  Instantiate (bullet, point.transform.position , transform.rotation) as Rigidbody;
				instantiatedProjectile.velocity = transform.TransformDirection (new Vector3(0,0,speed));
				
				Instantiate(Muzzle , point.transform.position , transform.rotation);
				// Refill after each shot, so a steady band gives one shot per second.
				timer =1f;
			}
		}
		// At exactly 70 units this band applies, since the one above needs more than 70.
		if(robot.distance4 > 60f && robot.distance4<=70f && robot.isfiring == true)
		{
			speed = 255f;
			
			timer -= Time.deltaTime;
			if(timer <= 0)
			{
				Rigidbody instantiatedProjectile =  Instantiate (bullet, point.transform.position , transform.rotation) as Rigidbody;
				instantiatedProjectile.velocity = transform.TransformDirection (new Vector3(0,0,speed));
				
				Instantiate(Muzzle , point.transform.position , transform.rotation);
				timer =1f;
			}
		}
		// At exactly 60 units this band applies, because the one above needs more than 60; e.g. a
		// player at 50 gets shots at 248.
		if(robot.distance4 >= 40f && robot.distance4 <= 60f && robot.isfiring == true)
		{
			speed = 248f;
			
			timer -= Time.deltaTime;
			if(timer <= 0)
			{
				Rigidbody instantiatedProjectile =  Instantiate (bullet, point.transform.position , transform.rotation) as Rigidbody;
				instantiatedProjectile.velocity = transform.TransformDirection (new Vector3(0,0,speed));
				
				Instantiate(Muzzle , point.transform.position , transform.rotation);
				timer =1f;
			}
		}
		// At exactly 40 units the band above applies, so this one covers only the open range above
		// 25 and below 40.
		if(robot.distance4 > 25f && robot.distance4 <40 && robot.isfiring == true)
		{
			speed = 225f;
			
			timer -= Time.deltaTime;
			if(timer <= 0)
			{
				Rigidbody instantiatedProjectile =  Instantiate (bullet, point.transform.position , transform.rotation) as Rigidbody;
				instantiatedProjectile.velocity = transform.TransformDirection (new Vector3(0,0,speed));
				
				Instantiate(Muzzle , point.transform.position , transform.rotation);
				timer =1f;
			}
		}
		// Nearest band, above 0 and up to 25 units, uses the slowest speed at 210; the bands never
		// overlap, so at most one fires per frame.
		if(robot.distance4 > 0 && robot.distance4 <= 25f && robot.isfiring == true)
		{
			speed =210f;
			
			timer -= Time.deltaTime;
			if(timer <= 0)
			{
				Rigidbody instantiatedProjectile =  Instantiate (bullet, point.transform.position , transform.rotation) as Rigidbody;
				instantiatedProjectile.velocity = transform.TransformDirection (new Vector3(0,0,speed));
				
				Instantiate(Muzzle , point.transform.position , transform.rotation);
				timer =1f;
			}
		}
	}
}
