/*
 * Drives the player robot each frame from Control Freak input: the horizontal axis turns it, the
 * vertical axis moves it, and both set the animator's walk and idle flags. Fire1 shoots the fast
 * gun and Fire2 the rockets, each followed by a cooldown that Update counts down. Rocket attempts
 * are counted, and at six the rockets lock, the ZOOM zone's GUI is disabled, and a 12 second
 * reload restores both. Once Health.PlayerDead is set, only the death animation flags are set.
 */
using UnityEngine;

[RequireComponent(typeof(Animator))]
public class RobotControlLevel1 : MonoBehaviour
{
    public bool ownerAiming
    {
        get;
        set;
    }
    public GameObject bulletPrefab;

    public Transform bulletSpawn;

    public GameObject bulletPrefab1;

    public Transform bulletSpawn1;

    public GameObject Cffpp;

    public float timer;

    /// <summary>
    /// Static, so every instance shares one animator; Start assigns it from this object.
    /// </summary>
    public static Animator anim;

    public bool fireDisable;

    public bool fireDisable1;

    public int rocketShot;

    public bool isRocketShot;

    public float rocketReloaderTimer;

    public bool isRocketActive;

    public float timersss;

    public float timersss1;

    public float BulletTimer;

    public bool animayo;

    public float animationTime;
    public GameObject crosshair;
    public int bulletsLeft;
    // Use this for initialization

    void Start()
    {
        anim = gameObject.GetComponent<Animator>();
        // The first cooldowns last 0.96 s; after they first expire, the rocket cooldown resets to
        // 0.95 s and the gun cooldown to 0.25 s.
        timersss = 0.96f;
        timersss1 = 0.96f;
        BulletTimer = 0.96f;
        isRocketActive = false;
        rocketShot = 0;
        // Found by name, and Update's ZOOM toggling depends on this object existing with a
        // TouchController.
        Cffpp = GameObject.Find("CF-FPP");
        rocketReloaderTimer = 12f;
        isRocketShot = true;
        if (crosshair != null)
        {
            // Replaces the prefab reference with a scene instance, so crosshair refers to the copy
            // from here on.
            crosshair = Instantiate(crosshair) as GameObject;
            TogglecrossHair(true);
        }
        fireDisable = false;
        fireDisable1 = false;
        animayo = false;
        animationTime = 1;
        timer = 1;
    }

    // Update is called once per frame

    void Update()
    {
        if (!Health.PlayerDead)
        {
            // At full axis the robot turns 250 degrees and moves 6 units per second; at 60 fps a
            // full right turn is about 4.17 degrees per frame.
            float x = CFInput.GetAxis("Horizontal") * Time.deltaTime * 250.0f;

            float z = CFInput.GetAxis("Vertical") * Time.deltaTime * 6.0f;

            // Forward takes priority over backward, then turning, and turning either way plays the
            // walk-back animation.
            if (z > 0f)
            {
                anim.SetBool("IsWalking", true);

                anim.SetBool("Isidle", false);

                anim.SetBool("IsWalkBack", false);

                // Footstep audio starts only while moving forward and only if it is not already
                // playing; this code never stops it.
                if (!gameObject.GetComponent<AudioSource>().isPlaying)
                {
                    gameObject.GetComponent<AudioSource>().Play();
                }
            }

            else
            if (z < 0f)

            {
                anim.SetBool("IsWalking", false);

                anim.SetBool("Isidle", false);

                anim.SetBool("IsWalkBack", true);
            }

            else
            if (x < 0f)

            {
                anim.SetBool("IsWalking", false);

                anim.SetBool("IsWalkBack", true);

                anim.SetBool("Isidle", false);
            }

            else
            if (x > 0f)

            {
                anim.SetBool("IsWalking", false);

                anim.SetBool("IsWalkBack", true);

                anim.SetBool("Isidle", false);
            }

            else

            {
                anim.SetBool("IsWalking", false);
            }

            // Raw axes are tested, so idle is set only when there is no input at all, and it
            // overrides the flags set above.
            if (CFInput.GetAxis("Horizontal") == 0 && CFInput.GetAxis("Vertical") == 0)
            {
                anim.SetBool("Isidle", true);

                anim.SetBool("IsWalkBack", false);

                anim.SetBool("IsWalking", false);
            }

            animationTime -= Time.deltaTime;

            // Rotation comes before the local translation, so the move follows the new heading.
            transform.Rotate(0f, x, 0f);

            transform.Translate(0f, 0f, z);

            if (!fireDisable && CFInput.GetButton("Fire2"))
            {
                // Counts every frame Fire2 is held while the rocket cooldown is off, including
                // frames during reload when no rocket fires.
                rocketShot++;

                if (isRocketShot)
                {
                    Fire1();

                    fireDisable = true;
                }
            }

            if (!fireDisable1 && CFInput.GetButton("Fire1"))
            {
                Fire();

                fireDisable1 = true;
            }

            // This runs every frame, so DisableGUI is called again each frame while the count
            // stays at six or more.
            if (rocketShot >= 6)

            {
                isRocketShot = false;

                isRocketActive = true;

                Cffpp.GetComponent<TouchController>().GetZone("ZOOM").DisableGUI();
            }

            if (isRocketActive)
            {
                rocketReloaderTimer -= Time.deltaTime;
            }

            // After 12 s of reload, the count, the lock and the ZOOM GUI are reset, and the timer
            // is rearmed for the next reload.
            if (rocketReloaderTimer <= 0)

            {
                isRocketActive = false;

                isRocketShot = true;

                rocketShot = 0;

                Cffpp.GetComponent<TouchController>().GetZone("ZOOM").EnableGUI();

                rocketReloaderTimer = 12f;
            }

            if (fireDisable)
            {
                timersss -= Time.deltaTime;
            }

            // The timer only runs while fireDisable is set, so a new rocket is allowed 0.95 s
            // after the last one.
            if (timersss <= 0)

            {
                timersss = 0.95f;

                fireDisable = false;
            }

            if (fireDisable1)
            {
                timersss1 -= Time.deltaTime;
            }

            if (timersss1 <= 0)

            {
                // A 0.25 s cooldown lets held Fire1 shoot up to four rounds per second.
                timersss1 = 0.25f;

                fireDisable1 = false;
            }
        }

        else

        {
            anim.SetBool("IsWalking", false);

            anim.SetBool("Isdead", true);

            anim.SetBool("Isidle", false);

            anim.SetBool("IsWalkBack", false);
        }
    }

    void Fire()
    {
        // The gun round moves at 300 units per second from bulletSpawn1 and is destroyed after 2.5
        // s, hit or not.
        var bullet = (GameObject) Instantiate(bulletPrefab1, bulletSpawn1.position, bulletSpawn1.rotation);

        bullet.GetComponent<Rigidbody>().velocity = bullet.transform.forward * 300;

        Destroy(bullet, 2.5f);
    }

    private void TogglecrossHair(bool enabled)
    {
        if (crosshair != null)
        {
            crosshair.SetActive(true);
        }
    }

    void Fire1()
    {
        var bullet = (GameObject) Instantiate(bulletPrefab, bulletSpawn.position, bulletSpawn.rotation);

        // Rockets move at 100 units per second, so with the 2.5 s lifetime they travel at most
        // about 250 units.
        bullet.GetComponent<Rigidbody>().velocity = bullet.transform.forward * 100;

        Destroy(bullet, 2.5f);
    }
}
