/*
 * Tracks health for a level-one enemy: a Bullet costs 10 and a Rocket 50, but only while the
 * player is alive. Health under the threshold flags the enemy for removal, and Update then
 * destroys it after one second and awards 100 points once through the Score object's score
 * component.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelOneEnemy : MonoBehaviour {
	

	public const int maxHealth = 100;
	public int currentHealth = maxHealth;

	public RectTransform healthBar;
	/// <summary>
	/// Static, so all instances share one Animator reference, the one assigned by the last Start to
	/// run.
	/// </summary>
	public static Animator anim;
	
	
	
	public bool destroyOnDeath;
	
	public GameObject bullet ;
	public GameObject point;
	public GameObject explosssion;
	/// <summary>
	/// Guards the score award so it is added only once per enemy.
	/// </summary>
	public bool togglegamescore =false;
	public GameObject scorer;
	
	
	void OnCollisionEnter(Collision col)
	{
		if(!Health.PlayerDead)
		{
			if(col.gameObject.tag == "Bullet")
			{
				Destroy(col.gameObject);
				// Nine bullets take health from 100 to 10, which Update treats as dead.
				TakeDama(10);
			}
			else if(col.gameObject.tag == "Rocket")
			{
				Destroy(col.gameObject);
				// Two rockets take health from 100 to 0.
				TakeDama(50);
			}
		}
		
		
		
	}

	public void TakeDama(int amount)
	{
		currentHealth -= amount;
		// Update also flags death at 10 or below, so that is the threshold that takes effect.
		if (this.currentHealth <= 2) {
			Debug.Log ("dasadasdas");
			this.destroyOnDeath = true;
		}
		Instantiate (bullet, point.transform.position , transform.rotation);
		Debug.Log ("Dead!");
		
		// The bar's width is set to the raw health value, so full health means a width of 100.
		healthBar.sizeDelta = new Vector2(currentHealth, healthBar.sizeDelta.y );
	}

	void Start ()
	{
		scorer = GameObject.Find ("Score");
		togglegamescore = true;
		anim = this.gameObject.GetComponent<Animator>();
	    // Cleared here so an enemy never starts already marked for removal.
	    destroyOnDeath = false;
	}
	
	void Update()
	{
		if (this.currentHealth <= 10) {
			Debug.Log ("dasadasdas");
			this.destroyOnDeath = true;
		}
		
		if(this.destroyOnDeath)
		{
			// Destroy is scheduled after one second; until then the prefab spawns again and the
			// score guard prevents a second award.
			Destroy (this.gameObject, 1f);
			Instantiate (bullet, point.transform.position , transform.rotation);
			if(togglegamescore == true)
			{                                                                                          
				Debug.Log("Score is increased");
				scorer.GetComponent<score>().GameScore += 100;
				scorer.GetComponent<score>().count ++;
				togglegamescore = false;
			}
		}
		
	}
}
