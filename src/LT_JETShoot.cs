using UnityEngine;

public class LT_JETShoot : MonoBehaviour {

	public float speed;
	public GameObject Muzzle;
	public Rigidbody bullet;
	public GameObject player;
	public GameObject point;

	public float timer;
	public Transform target;
	// Use this for initialization
	void Start () 
	{
		timer = 4.0f;
		speed = 105f;

	}
	
	// Update is called once per frame
	void Update () 
	{

		if(LT_JET.isfiring && LT_JET.distance4 >70f && LT_JET.distance4 <=85f)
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
		
		
		if(LT_JET.distance4 >60f&&LT_JET.distance4 <=70f && LT_JET.isfiring)
		{  
			speed = 255f;
			timer = timer - Time.deltaTime;
			if (timer <= 0) 
			{
				Rigidbody LTBullet2 = Instantiate(bullet, point.transform.position, transform.rotation) as Rigidbody;
				LTBullet2.velocity = transform.TransformDirection(new Vector3(0, 0, speed));
				Instantiate(Muzzle, point.transform.position,transform.rotation);
				timer = 1;
			}
			
		}
		
		if(LT_JET.distance4 >=40f&&LT_JET.distance4 <=60f && LT_JET.isfiring)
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

		if(LT_JET.distance4 >25f && LT_JET.distance4 <40f && LT_JET.isfiring)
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
		
		if(LT_JET.distance4 >0f && LT_JET.distance4 <=25f && LT_JET.isfiring)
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
