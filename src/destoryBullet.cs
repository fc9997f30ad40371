/*
 * Bullet that is destroyed when it hits the Player or the Terrain, or after a delay. On a player
 * hit it sets the static ishit flag, which every bullet shares, and timess counts down only while
 * that flag is set.
 */
using UnityEngine;

public class destoryBullet : MonoBehaviour {

	public GameObject PlayerHealth;
	public static bool ishit;
	public float timess;

	// Use this for initialization
	void Start () {
		timess = 0.3f;
		PlayerHealth = GameObject.Find ("Player");// find the player
		// Each new bullet's Start clears the shared ishit, whatever earlier bullets set.
		ishit = false;
		
	}
	
	// Update is called once per frame
	void Update () {
		// This asks again each frame for the bullet to be removed 2 seconds later.
		Destroy (gameObject, 2.0f);//destoryed object
		if(ishit==true)
			{
			
			timess-=Time.deltaTime;
			}
		

	}
	void OnCollisionEnter(Collision coll)
	{
		if(coll.gameObject.tag == "Player")// if the player is hit
		{
			Destroy(gameObject);//the bullet is destoryed
			ishit = true;// the player is marked as hit
	
			// The flag is cleared here only if this bullet's timess had already run down to 0; it
			// then restarts at 1 second.
			if(timess<=0)
			{
				ishit = false;
				timess = 1.0f;
			}
		}
		else if(coll.gameObject.tag == "Terrain")
		{
			Destroy(gameObject);
		}
		
		
	}
}
