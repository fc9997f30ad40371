/*
 * Tracks an enemy's health, subtracting 8 for each Bullet-tagged collision while the player is
 * alive and shrinking the health bar to match. When health falls to 10 or less it marks the enemy
 * for destruction, after which Update schedules removal in one second and adds 100 to the score
 * exactly once.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level5enemyHealth : MonoBehaviour {
	

	public const int maxHealth = 100;
	/// <summary>
	/// Also the health bar width: full health gives a width of 100.
	/// </summary>
	public int currentHealth = maxHealth;

	public RectTransform healthBar;

	
	
	public bool destroyOnDeath;
	
	public GameObject bullet ;
	public GameObject point;
	public GameObject explosssion;

	/// <summary>
	/// Set true in Start and cleared after the first score award, so repeated death frames score
	/// only once.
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
				TakeDama(8);
			}
		}
		
		
		
		
		
	}
	
	void Update()
	{
		if (this.currentHealth <= 10) {
			Debug.Log ("dasadasdas");
			// From 100, eleven hits of 8 leave 12, and the twelfth leaves 4, which sets this flag.
			this.destroyOnDeath = true;
		}
		
		if(this.destroyOnDeath)
		{
			// Called again on each frame until removal, but the togglegamescore guard below keeps
			// the score change to a single award.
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

	public void TakeDama(int amount)
	{
		currentHealth -= amount;
		if (this.currentHealth <= 10) {
			Debug.Log ("dasadasdas");
			this.destroyOnDeath = true;
			this.gameObject.GetComponent<Animation> ().Play ("Death");
		}
		// The bullet prefab is spawned at point on every hit, not only on death.
		Instantiate (bullet, point.transform.position , transform.rotation);
		Debug.Log ("Dead!");
		
		// Width follows health directly, e.g. 100 minus three hits of 8 gives 76.
		healthBar.sizeDelta = new Vector2(currentHealth, healthBar.sizeDelta.y );
	}

	void Start ()
	{
		scorer = GameObject.Find ("Score");
		togglegamescore = true;
	}
}
