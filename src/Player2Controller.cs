/*
 * Turns the player by the Horizontal axis times 200 degrees per second and moves it forward by the
 * Vertical axis times 3 units per second, picking a run, idle or attack clip. Fire1 spawns a
 * bullet and starts a 0.3-second cooldown during which movement and animation freeze. All of this
 * stops once Health.PlayerDead is true.
 */
using UnityEngine;

public class Player2Controller : MonoBehaviour {
	
	public GameObject bulletPrefab;
	public Transform bulletSpawn;
	public float timer;
	public bool fireDisable;
	public float timersss;
	public bool animayo;
	public float animationTime;

	void Start () {
		
		timersss = 0.3f;
		fireDisable = false;
		animayo = false;
		animationTime = 1.0f;
		
		timer = 1;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Health.PlayerDead == false)
		{
			if( fireDisable == false)
			{	var rot = CFInput.GetAxis("Horizontal") * Time.deltaTime * 200;
				var trans = CFInput.GetAxis("Vertical") * Time.deltaTime * 3;
				
				// Any nonzero turn or move plays the run clip, while the idle check below needs
				// both axes at exactly 0.
				if(rot> 0 || rot<0 ||trans>0 || trans<0)
				{
					GetComponent<Animation>().Play("Run_Rifle");
				}
				
				if(CFInput.GetAxis("Horizontal") == 0 && CFInput.GetAxis("Vertical") == 0 && animayo == false)
				{
					
					GetComponent<Animation>().Play("Idle_Rifle");
				}
				
				// Counts down only outside the fire cooldown, so the first attack clip holds for
				// about 0.3 + 1.0 seconds and later ones for 0.3 + 1.5 seconds.
				if(animationTime <= 0)
				{
					animayo = false;
					animationTime = 1.5f;
				}
				
				if(animayo == true)
				{
					GetComponent<Animation>().Play("Attack_1");
					animationTime -=  Time.deltaTime;
				}
				transform.Rotate (0, rot, 0);
				transform.Translate (0, 0, trans);
			}
			if(fireDisable == false && CFInput.GetButton("Fire1") ) 
			{
				animayo = true; 
				fireDisable = true;
				Fire ();
			}
			
			if(fireDisable == true)
			{
				// At 60 fps the 0.3-second cooldown lasts about 18 frames, so holding Fire1 shoots
				// about three times a second.
				timersss -= Time.deltaTime;
				
			}
			
			if(timersss <= 0)
			{
				fireDisable = false;
				
				timersss = 0.3f;
			}
		}
	}
	
	/// <summary>
	/// The prefab needs a Rigidbody, which gets a forward speed of 6 units per second along
	/// bulletSpawn's facing.
	/// </summary>
	void Fire ()
	{
		GetComponent<Animation>().Play("Attack_1");
		// create the bullet object from the bulletPrefab
		var bullet =   (GameObject)Instantiate (bulletPrefab, 		
		                                        bulletSpawn.position, 
		                                        bulletSpawn.rotation);
		
		// add velocity to the bullet
		bullet.GetComponent<Rigidbody>().velocity = bullet.transform.forward * 6;
		
		// destroy the bullet after 2 seconds
		Destroy(bullet, 2.0f);         
		
		
		
	}
	
	
}
