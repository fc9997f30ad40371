/*
 * Destroys this bullet when it collides with an object tagged Terrain or Enemy.
 */
using UnityEngine;

public class desTriyBullletOne : MonoBehaviour {

	void OnCollisionEnter(Collision coll)
	{
		if(coll.gameObject.tag == "Terrain" || coll.gameObject.tag == "Enemy")
		{
			Destroy(gameObject);
		}
	}
}
