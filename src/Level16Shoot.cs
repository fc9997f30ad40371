using UnityEngine;

public class Level16Shoot : MonoBehaviour {
public float speed;
public GameObject Muzzle;
public Rigidbody bullet;
public GameObject player;
public GameObject point;
public float timer;
public Transform target;
	void Start ()
	{
		timer=4f;
		speed=105f;

	}
	
	void Update ()
	{
		if(Level16.isfiring==true && Level16.distance4>70&&Level16.distance4<=85)
		{
			speed=275f;
			timer-=Time.deltaTime;
			if(timer<=0)
			{
			Rigidbody clone = Instantiate(bullet,point.transform.position,transform.rotation) as Rigidbody;
				clone.velocity=transform.TransformDirection(new Vector3(0,0,speed));
				Instantiate(Muzzle,point.transform.position,transform.rotation);
				timer=1;
			}
		} 
		if(Level16.distance4>60&&Level16.distance4<=70&&Level16.isfiring==true)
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
		if(Level16.distance4>=40&&Level16.distance4<=60&&Level16.isfiring==true)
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
		if(Level16.distance4>25&&Level16.distance4<40&&Level16.isfiring==true)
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
		if(Level16.distance4>0&&Level16.distance4<=25 && Level16.isfiring==true)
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
