using UnityEngine;

public class Level15Shoot : MonoBehaviour 
{
	public float speed;
	public GameObject Muzzle;
	public Rigidbody bullet;
	public GameObject player;
	public GameObject point;
	public float timer;
	public Transform target  = null;

	void  Start () 
	{
		timer=4f;
		speed=105;
	}

	void  Update ()
	{
		if(Level15.isfiring==true && Level15.distance4<=85 && Level15.distance4>70) 
		{
			speed=275;
			timer-=Time.deltaTime;
			if(timer<=0)
			{
				Rigidbody instantiatedProjectile = Instantiate(bullet, point.transform.position, transform.rotation) as Rigidbody;
				instantiatedProjectile.velocity =  transform.TransformDirection(new Vector3(0, 0, speed));
				Instantiate(Muzzle, point.transform.position, transform.rotation);
				timer=1;
			}
		}
		if(Level15.distance4>60 && Level15.distance4<=70 && Level15.isfiring==true) 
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
		if(Level15.distance4>=40 && Level15.distance4<=60 && Level15.isfiring==true) 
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
		if(Level15.distance4>25 && Level15.distance4<40 && Level15.isfiring==true) 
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
		if(Level15.distance4>0 && Level15.distance4<=25 && Level15.isfiring==true) 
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
