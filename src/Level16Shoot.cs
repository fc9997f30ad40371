/*
 * Fires bullets from this object while the Level16 component beside it reports isfiring and a
 * player distance inside one of five bands. Each band sets its own bullet speed, and nearer bands
 * give slower shots. All bands share one countdown, so the wait carries over when the player
 * crosses from one band to another.
 */
using UnityEngine;

public class Level16Shoot : MonoBehaviour {
public float speed;
public GameObject Muzzle;
public Rigidbody bullet;
public GameObject player;
public GameObject point;
public float timer;
public Transform target;
private Level16 robot;
	/// <summary>
	/// Level16 is fetched from this same GameObject, so both components must sit together. The
	/// 4-second first wait means that at 60 frames per second about 240 firing frames pass before
	/// the first shot.
	/// </summary>
	void Start ()
	{
		robot = GetComponent<Level16>();
		timer=4f;
		speed=105f;

	}
	
	void Update ()
	{
		// The bands are (70,85], (60,70], [40,60], (25,40) and (0,25]. They do not overlap, so at
		// most one block runs per frame. Beyond 85 units nothing fires.
		if(robot.isfiring==true && robot.distance4>70&&robot.distance4<=85)
		{
			speed=275f;
			// The countdown only runs in frames spent inside a band, so time out of range does not
			// bring the next shot closer.
			timer-=Time.deltaTime;
			if(timer<=0)
			{
			Rigidbody clone = Instantiate(bullet,point.transform.position,transform.rotation) as Rigidbody;
				// The speed is given along local Z, and TransformDirection turns it into world
				// space, so the bullet travels the way this object faces.
				clone.velocity=transform.TransformDirection(new Vector3(0,0,speed));
				Instantiate(Muzzle,point.transform.position,transform.rotation);
				// After the first shot the interval drops to 1 second, e.g. one shot every 60
				// frames at 60 frames per second.
				timer=1;
			}
		} 
		if(robot.distance4>60&&robot.distance4<=70&&robot.isfiring==true)
		{

			speed=255f;
			timer-=Time.deltaTime;
			if(timer<=0)
			{
			Rigidbody clone = Instantiate(bullet,point.transform.position,transform.rotation) as Rigidbody;
				clone.velocity=transform.TransformDirection(new Vector3(0,0,speed));

				Instantiate(Muzzle,point.transform.position,transform.rotation);
				timer=1;
			}
		}
		if(robot.distance4>=40&&robot.distance4<=60&&robot.isfiring==true)
		{
			
			speed=248f;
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
			
			speed=225f;
			timer-=Time.deltaTime;
			if(timer<=0)
			{
			Rigidbody clone = Instantiate(bullet,point.transform.position,transform.rotation) as Rigidbody;
				clone.velocity=transform.TransformDirection(new Vector3(0,0,speed));

				Instantiate(Muzzle,point.transform.position,transform.rotation);
				timer=1;
			}

		}
		if(robot.distance4>0&&robot.distance4<=25 && robot.isfiring==true)
		{
			
			speed=210f;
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
