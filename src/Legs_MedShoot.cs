/*
 * Fires bullets from a robot while the Legs_Med component on the same object has isfiring set, and
 * chooses a launch speed from its distance4. One timer serves every distance band: the first shot
 * waits 4 seconds of in-band time, later shots wait 1 second, and each shot also spawns a Muzzle
 * effect at point.
 */
using UnityEngine;

public class Legs_MedShoot : MonoBehaviour
{
	public float speed;
	public GameObject Muzzle;
	public Rigidbody bullet;
	public GameObject player;
	public GameObject point;
	public float timer;
	public Transform target  = null;
	private Legs_Med robot;

	void  Start () 
	{
		// Update reads robot every frame, so Legs_Med must be on this GameObject.
		robot = GetComponent<Legs_Med>();
		timer=4f;
		speed=105;
	}

	void  Update ()
	{
		// The bands (70,85], (60,70], [40,60], (25,40) and (0,25] do not overlap, so at most one
		// block runs per frame; beyond 85 the timer pauses.
		if(robot.isfiring==true && robot.distance4<=85 && robot.distance4>70) 
		{
			speed=275;
			timer-=Time.deltaTime;
			if(timer<=0)
			{
				Rigidbody instantiatedProjectile = Instantiate(bullet, point.transform.position, transform.rotation) as Rigidbody;
				// At distance 50 the bullet leaves at 248 units per second along the robot's
				// forward axis, since TransformDirection rotates without scaling.
				instantiatedProjectile.velocity =  transform.TransformDirection(new Vector3(0, 0, speed));
				Instantiate(Muzzle, point.transform.position, transform.rotation);
				// Resetting to 1 rather than adding drops any overshoot below zero.
				timer=1;
			}
		}
		if(robot.distance4>60 && robot.distance4<=70 && robot.isfiring==true) 
		{
			speed=255;
			timer-=Time.deltaTime;
			if(timer<=0)
			{
				Rigidbody instantiatedProjectile2 = Instantiate(bullet, point.transform.position, transform.rotation) as Rigidbody;
				instantiatedProjectile2.velocity =  transform.TransformDirection(new Vector3(0, 0, speed));
				Instantiate(Muzzle, point.transform.position, transform.rotation);
				timer=1;
			}
		}
		if(robot.distance4>=40 && robot.distance4<=60 && robot.isfiring==true) 
		{
			speed=248;
			timer-=Time.deltaTime;
			if(timer<=0)
			{
				Rigidbody instantiatedProjectile3 = Instantiate(bullet, point.transform.position, transform.rotation) as Rigidbody;
				instantiatedProjectile3.velocity =  transform.TransformDirection(new Vector3(0, 0, speed));
				Instantiate(Muzzle, point.transform.position, transform.rotation);
				timer=1;
			}
		}
		if(robot.distance4>25 && robot.distance4<40 && robot.isfiring==true) 
		{
			speed=225;
			timer-=Time.deltaTime;
			if(timer<=0)
			{
				Rigidbody instantiatedProjectile4 = Instantiate(bullet, point.transform.position, transform.rotation) as Rigidbody;
				instantiatedProjectile4.velocity =  transform.TransformDirection(new Vector3(0, 0, speed));
				Instantiate(Muzzle, point.transform.position, transform.rotation);
				timer=1;
			}
		}
		if(robot.distance4>0 && robot.distance4<=25 && robot.isfiring==true) 
		{
			speed=210;
			timer-=Time.deltaTime;
			if(timer<=0)
			{
				Rigidbody instantiatedProjectile5 = Instantiate(bullet, point.transform.position, transform.rotation) as Rigidbody;
				instantiatedProjectile5.velocity =  transform.TransformDirection(new Vector3(0, 0, speed));
				Instantiate(Muzzle, point.transform.position, transform.rotation);
				timer=1;
			}
		}
	}
}
