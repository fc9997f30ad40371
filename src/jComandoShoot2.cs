/*
 * Fires this enemy's bullets using the isfiring flag and the player distance (distance4) computed
 * by jComandoBehavior2 on the same object. Each frame, at most one distance band matches, and that
 * band sets the bullet speed and counts the shared timer down. When the timer runs out, the script
 * spawns a bullet Rigidbody and a muzzle effect at point. The first shot comes after 4 seconds of
 * firing time, then one every second.
 */
using UnityEngine;

// Spawn bullets toward the player while the enemy is firing, faster the farther away the player is
public class jComandoShoot2 : MonoBehaviour
{
    public float speed; //bullet speed
	public GameObject Muzzle ;
    public Rigidbody bullet;
	public GameObject player ;
	public GameObject point ;
	
	/// <summary>
	/// Seconds until the next shot. It only counts down on frames where the enemy is firing and the
	/// distance falls in a band.
	/// </summary>
	public float timer ;
	
    public Transform target;
    private jComandoBehavior2 robot;

	void Start(){
		robot = GetComponent<jComandoBehavior2>();

		timer = 4 ;
		speed = 105 ;
	
	}
	/// Update is called once per frame
	void Update()
	{

		// The bands are 70-85 (275), 60-70 (255), 40-60 (248), 25-40 (225) and 0-25 (210). Their
		// bounds do not overlap, and at distances beyond 85 no band applies.
		if(robot.isfiring == true && robot.distance4 > 70 && robot.distance4 <= 85)
		{
			speed = 275 ;
			
			
			timer -= Time.deltaTime;
			if(timer <= 0)
			{
				
				Rigidbody shootingBullet = (Rigidbody)Instantiate(bullet, point.transform.position, transform.rotation);
				// The local forward vector (0,0,speed) is turned into world space, so the bullet
				// travels the way the enemy faces.
				shootingBullet.velocity = transform.TransformDirection(new Vector3(0,0,speed));
				Instantiate (Muzzle, point.transform.position, transform.rotation) ;
				// After the first shot, the gap between shots is 1 second instead of the initial
				// 4.
				timer = 1 ;
				
			}
		}

		if(robot.distance4 > 60 && robot.distance4 <= 70 && robot.isfiring)
		{
			
			speed = 255 ;
			
			
			timer -= Time.deltaTime;
			if(timer <= 0)
			{
				Rigidbody shootingBullet = (Rigidbody)Instantiate(bullet, point.transform.position, transform.rotation);
				shootingBullet.velocity = transform.TransformDirection(new Vector3(0,0,speed));
				Instantiate (Muzzle, point.transform.position, transform.rotation) ;
				timer = 1 ;
				
			}
			
			
		}

		if(robot.distance4 >= 40 && robot.distance4 <= 60 && robot.isfiring)
		{
			
			speed = 248 ;
			
			
			timer -= Time.deltaTime;
			if(timer <= 0)
			{
				Rigidbody shootingBullet = (Rigidbody)Instantiate(bullet, point.transform.position, transform.rotation);
				shootingBullet.velocity = transform.TransformDirection(new Vector3(0,0,speed));
				Instantiate (Muzzle, point.transform.position, transform.rotation) ;
				timer = 1 ;
				
			}
			
			
		}

		if(robot.distance4 > 25 && robot.distance4 < 40 && robot.isfiring)
		{
			
			speed = 225 ;
			
			
			timer -= Time.deltaTime;
			if(timer <= 0)
			{
				Rigidbody shootingBullet = (Rigidbody)Instantiate(bullet, point.transform.position, transform.rotation);
				shootingBullet.velocity = transform.TransformDirection(new Vector3(0,0,speed));
				Instantiate (Muzzle, point.transform.position, transform.rotation) ;
				timer = 1 ;
				
			}
			
			
		}

		if(robot.distance4 > 0 && robot.distance4 <= 25 && robot.isfiring)
		{
			
			speed = 210 ;
			
			
			timer -= Time.deltaTime;
			if(timer <= 0)
			{
				Rigidbody shootingBullet = (Rigidbody)Instantiate(bullet, point.transform.position, transform.rotation);
				shootingBullet.velocity = transform.TransformDirection(new Vector3(0,0,speed));
				Instantiate (Muzzle, point.transform.position, transform.rotation) ;
				timer = 1 ;
				
			}
			
			
		}

    }
}
