/*
 * Tracks the player's health in static fields, narrows a bar to match on each hit, and switches
 * the animator to death at zero. Update then counts down tomer and sets end2.isOver once it runs
 * out.
 */
using UnityEngine;

public class Health : MonoBehaviour {

	public int maxHealth = 100;
	public static int currentHealth = 100;
	public RectTransform healthBar;
	public static Animator anim;
	public float tomer;
	public bool destroyOnDeath;
	public GameObject bullet;
	public GameObject point;
	private int once;
	public static bool PlayerDead;


	// Use this for initialization
	void Start () {
		maxHealth = 100;
		anim = gameObject.GetComponent<Animator>();
		once = 0;
		currentHealth = maxHealth;
		tomer = 3f;
		PlayerDead = false;
	}
	
	
	void Update () {
		if (tomer <= 0)
		{
			Debug.Log("Dead!");
			end2.isOver = true;
		}
		
		print (currentHealth);
		
		if (currentHealth <= 0)
		{
			// The countdown runs only while health is zero, so with tomer at 3 the game ends about
			// three seconds after death.
			tomer = tomer - Time.deltaTime;
			currentHealth = 0;
		}
	}

	public void TakeDamage(int amount)
	{
		currentHealth -= amount;

		if(currentHealth <= 0)
		{
			currentHealth = 0;
			PlayerDead = true;
			anim.SetBool("IsWalking", false);//안걷기 
			anim.SetBool("Isdead", true);//죽기
			anim.SetBool("Isidle", false);//서성이기
			anim.SetBool("IsWalkBack", false);//후퇴하기

			if (destroyOnDeath)
			{
				Destroy(gameObject);
			} 
			else
			{
			}

			// Counting once from 0 to 2 spawns at most three bullets over repeated lethal hits.
			if (once >= 0 && once <= 2)
			{
				once = once + 1;
				Instantiate(bullet, point.transform.position, transform.rotation);
			}
		}

		// Width equals health, so at 30 health the bar is 30 units wide.
		healthBar.sizeDelta = new Vector2(currentHealth, healthBar.sizeDelta.y);
	}

}
