/*
 * Shoots bullets from point, with a muzzle effect, while the Level3Robot4 on the same object
 * reports isfiring. Bullet speed is taken from five non-overlapping distance bands based on that
 * component's distance4. A shared timer makes the robot wait 4 seconds of in-band time before its
 * first shot and 1 second between later shots.
 */
using UnityEngine;

public class Level3Robot4Shoot : MonoBehaviour {
	public float speed;
	public GameObject Muzzle;
	public Rigidbody bullet;
	public GameObject player;
	public GameObject point;
	public float timer;
	public Transform target;
	private Level3Robot4 robot;
	// Use this for initialization
	void Start () {
		// Requires Level3Robot4 on this same GameObject, because Update reads its fields every
		// frame.
		robot = GetComponent<Level3Robot4>();
		timer=4;
		speed=105;
		
	}
	
	// Update is called once per frame
	void Update () {
		// Only one band can match a given distance. Above 85 units, or at exactly 0, the timer is
		// left untouched.
		if(robot.isfiring==true && robot.distance4>70&&robot.distance4<=85)
		{
			speed=275;
			// Because the timer is shared, a shot that is nearly due in one band still fires on
			// schedule after the player steps into the next.
			timer-=Time.deltaTime;
			if(timer<=0)
			{
				Rigidbody clone = Instantiate(bullet,point.transform.position,transform.rotation) as Rigidbody;
				// The bullet's local forward speed is converted into world space, so it flies in
				// the direction the robot faces.
				clone.velocity=transform.TransformDirection(new Vector3(0,0,speed));
				Instantiate(Muzzle,point.transform.position,transform.rotation);
				timer=1;
			}
		} 
		if(robot.distance4>60&&robot.distance4<=70&&robot.isfiring==true)
		{
			
			speed=255;
			timer-=Time.deltaTime;
			if(timer<=0)
			{
				Rigidbody clone = Instantiate(bullet,point.transform.position,transform.rotation) as Rigidbody;
				clone.velocity=transform.TransformDirection(new Vector3(0,0,speed));
				
				Instantiate(Muzzle,point.transform.position,transform.rotation);
				timer=1;
			}
		}
		// This band includes both 40 and 60. The band below excludes 40, and the one above
		// excludes 60.
		if(robot.distance4>=40&&robot.distance4<=60&&robot.isfiring==true)
		{
			
			speed=248;
			timer-=Time.deltaTime;
			if(timer<=0)
			{
				Rigidbody clone = Instantiate(bullet,point.transform.position,transform.rotation) as Rigidbody;
				clone.velocity=transform.TransformDirection(new Vector3(0,0,speed));
				
				Instantiate(Muzzle,point.transform.position,transform.rotation);
				timer=1;
			}
			
		}
		if(robot.distance4>25&&robot.distance4<40&&robot.isfiring==true)
		{
			
			speed=225;
			timer-=Time.deltaTime;
			if(timer<=0)
			{
				Rigidbody clone = Instantiate(bullet,point.transform.position,transform.rotation) as Rigidbody;
				clone.velocity=transform.TransformDirection(new Vector3(0,0,speed));
				
				Instantiate(Muzzle,point.transform.position,transform.rotation);
				timer=1;
			}
			
		}
		// The nearest band fires the slowest bullets, at 210.
		if(robot.distance4>0 && robot.distance4<=25 && robot.isfiring==true)
		{
			
			speed=210;
			timer-=Time.deltaTime;
			if(timer<=0)
			{
				Rigidbody clone = Instantiate(bullet,point.transform.position,transform.rotation) as Rigidbody;
				clone.velocity=transform.TransformDirection(new Vector3(0,0,speed));
				
				Instantiate(Muzzle,point.transform.position,transform.rotation);
				timer=1;
			}
			
		}
		
	}
}
