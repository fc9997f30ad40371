using UnityEngine;

// Spawn bullets toward the player while the enemy is firing, faster the farther away the player is
public class jComandoShoot2 : MonoBehaviour
{
    public float speed; //bullet speed
	public GameObject Muzzle ;
    public Rigidbody bullet;
	public GameObject player ;
	public GameObject point ;
	
	public float timer ;
	
    public Transform target;

	void Start(){

		timer = 4 ;
		speed = 105 ;
	
	}
	/// Update is called once per frame
	void Update()
	{

		if(jComandoBehavior2.isfiring == true && jComandoBehavior2.distance4 > 70 && jComandoBehavior2.distance4 <= 85)
		{
			speed = 275 ;
			
			
			timer -= Time.deltaTime;
			if(timer <= 0)
			{
				
				Rigidbody shootingBullet = (Rigidbody)Instantiate(bullet, point.transform.position, transform.rotation);
				shootingBullet.velocity = transform.TransformDirection(new Vector3(0,0,speed));
				Instantiate (Muzzle, point.transform.position, transform.rotation) ;
				timer = 1 ;
				
			}
		}

		if(jComandoBehavior2.distance4 > 60 && jComandoBehavior2.distance4 <= 70 && jComandoBehavior2.isfiring)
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

		if(jComandoBehavior2.distance4 >= 40 && jComandoBehavior2.distance4 <= 60 && jComandoBehavior2.isfiring)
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

		if(jComandoBehavior2.distance4 > 25 && jComandoBehavior2.distance4 < 40 && jComandoBehavior2.isfiring)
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

		if(jComandoBehavior2.distance4 > 0 && jComandoBehavior2.distance4 <= 25 && jComandoBehavior2.isfiring)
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
