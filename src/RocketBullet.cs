/*
 * Handles an enemy rocket's collisions: on enemies or terrain it only destroys itself, and on the
 * Player it destroys itself and, while the player lives, deals 2 damage and spawns the bullet
 * prefab at the shoulder object, or else sets the death animation flags.
 */
using UnityEngine;

public class RocketBullet : MonoBehaviour
{
    public static Animator anim;

    public GameObject bullet;

    public GameObject point;

    // Use this for initialization

    void Start()
    {
        // Both objects are looked up by name each time a rocket starts, so they must exist in the
        // scene.
        anim = GameObject.Find("Player").gameObject.GetComponent<Animator>();

        point = GameObject.Find("Shoulders_Heavy_lvl2");
    }

    // Update is called once per frame

    void Update()
    {
    }

    void OnCollisionEnter(Collision col)
    {
        // Tags other than these three leave the rocket alive.
        if (col.gameObject.tag == "Enemy" || col.gameObject.tag == "Terrain")

        {
            Destroy(gameObject);
        }

        else
        if (col.gameObject.tag == "Player")

        {
            Destroy(gameObject);

            if (!Health.PlayerDead)
            {
                col.gameObject.GetComponent<Health>().TakeDamage(2);

                Instantiate(bullet, point.transform.position, transform.rotation);
            }

            else if (Health.PlayerDead)
            {
                anim.SetBool("IsWalking", false);

                anim.SetBool("Isdead", true);

                anim.SetBool("Isidle", false);

                anim.SetBool("IsWalkBack", false);
            }
        }
    }
}
