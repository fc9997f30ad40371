/*
 * Handles an enemy's death from player bullets. A bullet hit destroys the bullet, sets health to
 * zero, plays a death clip, spawns the bullet prefab at point, awards score once and shrinks the
 * health bar. Level3EnemyBehaviour reads currentHealth every frame.
 */
using UnityEngine;

public class Level3EnemyHealth : MonoBehaviour {
	public const int maxHealth = 100;
	public int currentHealth = maxHealth;
	public RectTransform healthBar;
	public bool destroyOnDeath;
	public GameObject bullet;
	public GameObject point;
	public GameObject explosssion;
	public bool togglegamescore;
	public GameObject scorer;
	
	
	void  OnCollisionEnter ( Collision col  )  {
		if (Health.PlayerDead==false && col.gameObject.tag == "Bullet") {
			
			Destroy(col.gameObject);
			TakeDama (8);

		}
	}
	
	public void TakeDama(int amount)
	{
		// Health is forced to 0 below, so any amount kills. The clip depends on the loaded scene
		// index, with Death_2 played only in scene 6.
		currentHealth -= amount;
		if (Application.loadedLevel == 6) {
			GetComponent<Animation>().Play("Death_2");
				} 
		else
		{
			GetComponent<Animation>().Play("Death_1");

			
		}
		currentHealth = 0;
		Instantiate(bullet,point.transform.position,transform.rotation);
		destroyOnDeath = true;	
		if(destroyOnDeath == true)
		{
			
			
			Destroy(this.gameObject,1f);
			// togglegamescore makes sure the reward of maxHealth (100) and the count increase are
			// added only once.
			if(togglegamescore==true)
			{
				
				Debug.Log("Score is increased");
				scorer.GetComponent<score>().GameScore=scorer.GetComponent<score>().GameScore+maxHealth;
				scorer.GetComponent<score>().count=scorer.GetComponent<score>().count+1;
				
				togglegamescore=false;
			}
		}
		Debug.Log ("Dead!");
		healthBar.sizeDelta = new Vector2 (currentHealth, healthBar.sizeDelta.y);
	}
	
	
	// Use this for initialization
	void Start () {
		// scorer is looked up by the name Score, which replaces any value set on the component.
		scorer=GameObject.Find("Score");

		togglegamescore=true;
	}
}
