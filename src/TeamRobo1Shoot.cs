/*
 * Fires bullets for TeamRobo1 once a second while its isfiring is set, and picks the bullet
 * speed from the band that its distance4 falls in. Each shot spawns a bullet Rigidbody at
 * point, sends it along this object's forward axis and spawns the Muzzle effect there.
 */
using UnityEngine;

public class TeamRobo1Shoot : MonoBehaviour {
	
	public float speed;
	public GameObject Muzzle;
	public Rigidbody bullet;
	public GameObject player;
	public GameObject point;
	public float timer;
	public Transform target;
	private TeamRobo1 robot;
	
	// Use this for initialization
	void Start () {
		robot = GetComponent<TeamRobo1>();
		// The first shot waits for 4 seconds spent inside a band; after each shot the timer is
		// reset to 1 second.
		timer = 4.0f;
		speed=105.0f;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// The bands do not overlap, so the timer drops at most once per frame. Outside every band
		// it holds its value.
		if(robot.isfiring==true && robot.distance4 > 70 && robot.distance4<=85)
		{
			speed=275.0f;
			timer-=Time.deltaTime;
			if(timer<=0 )
			{
				Rigidbody clone = Instantiate(bullet,point.transform.position, transform.rotation) as Rigidbody;
				// Local +z is turned into world space, so the bullet moves where this object
				// faces, at speed units per second.
				clone.velocity =transform.TransformDirection(new Vector3(0,0,speed));
				Instantiate(Muzzle,point.transform.position,transform.rotation);
				timer = 1.0f;
			}
		}
		
		
		
		// Closer players get slower bullets: 255, then 248, 225 and 210 as the distance shrinks.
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
