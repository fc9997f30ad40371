/*
 * Fires bullets for a robot once a second while TeamLevelRobot1 reports that it is firing, and
 * picks the bullet speed from the player's distance band. It reads only the isfiring and
 * distance4 of the TeamLevelRobot1 on the same object. Each shot spawns a bullet Rigidbody at
 * point, sends it along this object's forward axis and spawns the Muzzle effect at the same place.
 */
using UnityEngine;

public class TeamLevelRobot1Shoots : MonoBehaviour {
	
	public float speed;
	public GameObject Muzzle;
	public Rigidbody bullet;
	public GameObject player;
	public GameObject point;
	public float timer;
	public Transform target;
	private TeamLevelRobot1 robot;
	
	// Use this for initialization
	void Start () {
		robot = GetComponent<TeamLevelRobot1>();
		// The first shot comes after 4 seconds spent inside a band; every later shot comes 1
		// second after the one before.
		timer = 4.0f;
		speed=105.0f;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// The bands do not overlap, so at most one runs per frame and the timer drops only once
		// per frame. Outside every band the timer pauses without resetting.
		if(robot.isfiring==true && robot.distance4 > 70 && robot.distance4<=85)
		{
			speed=275.0f;
			timer-=Time.deltaTime;
			if(timer<=0 )
			{
				Rigidbody clone = Instantiate(bullet,point.transform.position, transform.rotation) as Rigidbody;
				// Local +z is turned into world space, so the bullet flies the way this object
				// faces, at speed units per second.
				clone.velocity =transform.TransformDirection(new Vector3(0,0,speed));
				Instantiate(Muzzle,point.transform.position,transform.rotation);
				timer = 1.0f;
			}
		}
		
		
		
		// Nearer players get slower bullets: 255 at 60–70 units, 248 at 40–60, 225 at 25–40 and
		// 210 at 0–25.
		if(robot.distance4 >  60 &&robot.distance4<=70 && robot.isfiring==true)
		{
			speed=255.0f;
			timer-=Time.deltaTime;
			if(timer<=0)
			{
				Rigidbody clone = Instantiate (bullet, point.transform.position, transform.rotation) as Rigidbody;
				clone.velocity =transform.TransformDirection(new Vector3(0,0,speed));
				Instantiate(Muzzle,point.transform.position,transform.rotation);
				timer = 1.0f;
			}
			
			
		}
		if(robot.distance4 >= 40 &&robot.distance4<=60 && robot.isfiring==true)
		{
			speed=248.0f;
			timer-=Time.deltaTime;
			if(timer<=0)
			{
				Rigidbody clone = Instantiate (bullet, point.transform.position, transform.rotation) as Rigidbody;
				clone.velocity =transform.TransformDirection(new Vector3(0,0,speed));
				Instantiate(Muzzle,point.transform.position,transform.rotation);
				timer = 1.0f;
			}
			
			
		}
		if(robot.distance4 >25  && robot.distance4 <40 && robot.isfiring==true)
		{
			speed=225.0f;
			timer-=Time.deltaTime;
			if(timer<=0)
			{
				Rigidbody clone = Instantiate (bullet, point.transform.position, transform.rotation) as Rigidbody;
				clone.velocity =transform.TransformDirection(new Vector3(0,0,speed));
				Instantiate(Muzzle,point.transform.position,transform.rotation);
				timer = 1.0f;
			}
			
		}
		if(robot.distance4 >0 && robot.distance4 <=25 && robot.isfiring==true)
		{
			speed=210.0f;
			timer-=Time.deltaTime;
			if(timer<=0)
			{
				Rigidbody clone = Instantiate (bullet, point.transform.position, transform.rotation) as Rigidbody;
				clone.velocity =transform.TransformDirection(new Vector3(0,0,speed));
				Instantiate(Muzzle,point.transform.position,transform.rotation);
				timer = 1.0f;
			}
		}
		
	}
}
