/*
 * Exercises the level 2 player under each controller the scene can be given. The first mech is
 * checked through its Animator flags, its gun and rockets, and its zoom lock. The two soldier
 * controllers are checked through their Animation clips. Input goes in through the engine's Input
 * setters; position, flags, clip names, audio and projectile clones are read back. Health tests
 * call Health.TakeDamage and follow the bar, the death flags and game over.
 */
using System;
using System.Linq;
using Example;
using UnityEngine;
using Xunit;

public class PlayerTests : Play
{
    /// <summary>
    /// Looked up by name on every use, so after a reload it returns the new player.
    /// </summary>
    static GameObject Player { get { return GameObject.Find("Player"); } }

    static bool Flag(string name) { return Player.GetComponent<Animator>().GetBool(name); }

    static Vector3 Velocity(GameObject shot) { return shot.GetComponent<Rigidbody>().velocity; }

    [Fact]
    public void TheMechTurnsAndWalksWithItsFlagsAndFootsteps()
    {
        Load(2);
        Frames(1);
        Assert.True(Flag("Isidle"));
        Input.SetAxis("Vertical", 1);
        // Holding Vertical at 1 for one second moves the mech 6 units along +z from the origin.
        Seconds(1);
        Near(new Vector3(0, 0, 6), Player.transform.position);
        Assert.True(Flag("IsWalking"));
        Assert.False(Flag("Isidle"));
        // The footstep audio plays while the mech walks.
        Assert.True(Player.GetComponent<AudioSource>().isPlaying);
        // Reversing the axis swaps IsWalking for IsWalkBack within one frame.
        Input.SetAxis("Vertical", -1);
        Frames(1);
        Assert.True(Flag("IsWalkBack"));
        Assert.False(Flag("IsWalking"));
        Input.SetAxis("Vertical", 0);
        Input.SetAxis("Horizontal", 1);
        Frames(1);
        // Turning alone leaves IsWalkBack set from the previous frame.
        Assert.True(Flag("IsWalkBack"));
        Assert.Equal(250f / 60f, Player.transform.eulerAngles.y, 2);
        Input.SetAxis("Horizontal", 0);
        Frames(1);
        // Releasing both axes returns the mech to idle and clears IsWalkBack.
        Assert.True(Flag("Isidle"));
        Assert.False(Flag("IsWalkBack"));
    }

    [Fact]
    public void TheMechFiresGunRoundsEveryQuarterSecondAndRocketsNearlyEverySecond()
    {
        Load(2);
        Frames(1);
        Input.SetButton("Fire1", true);
        Frames(1);
        // The first round leaves on the first held frame at 300 along +z; the second comes at 1.0
        // seconds and the third 0.3 seconds after that.
        GameObject round = Assert.Single(Clones("Bullet"));
        Near(new Vector3(0, 0, 300), Velocity(round));
        Assert.Equal("Bullet", round.tag);
        Seconds(0.9f);
        Assert.Single(Clones("Bullet"));
        Seconds(0.1f);
        Assert.Equal(2, Clones("Bullet").Length);
        Seconds(0.3f);
        Assert.Equal(3, Clones("Bullet").Length);
        Input.SetButton("Fire1", false);
        Input.SetButton("Fire2", true);
        Frames(1);
        GameObject rocket = Assert.Single(Clones("Rocket"));
        // Rockets fly at 100, and the second appears between 0.9 and 1.9 seconds after the first.
        Near(new Vector3(0, 0, 100), Velocity(rocket));
        Seconds(0.9f);
        Assert.Single(Clones("Rocket"));
        Seconds(1f);
        Assert.Equal(2, Clones("Rocket").Length);
    }

    [Fact]
    public void SixPressesLockTheRocketsAndHideTheZoomControlForTwelveSeconds()
    {
        Load(2);
        Frames(1);
        // The zoom zone of the touch controller; its guiOn flag and ZOOM label show whether the
        // lock is on.
        TouchableControl zoom = Get<TouchController>("CF-FPP").GetZone("ZOOM");
        for (int i = 0; i < 6; i++)
        {
            Input.SetButton("Fire2", true);
            Frames(1);
            Input.SetButton("Fire2", false);
            Seconds(1f);
        }
        Assert.False(zoom.guiOn);
        Assert.False(Shows("ZOOM"));
        // Held through the next 10 seconds, Fire2 fires nothing.
        Input.SetButton("Fire2", true);
        Assert.Empty(Spawned("Rocket", 10f));
        Assert.False(zoom.guiOn);
        Input.SetButton("Fire2", false);
        // With the second after the sixth press, 10 and 1.5 more seconds make 12.5, just past the
        // twelve-second lock.
        Seconds(1.5f);
        Assert.True(zoom.guiOn);
        Assert.True(Shows("ZOOM"));
        Input.SetButton("Fire2", true);
        Assert.Single(Spawned("Rocket", 0.1f));
    }

    [Fact]
    public void TheDeadMechOnlyKeepsItsDeathFlags()
    {
        Load(2);
        Frames(1);
        // After 100 damage, held movement and fire do nothing: the mech stays at the origin, no
        // bullet appears, and only the death flag holds.
        Player.GetComponent<Health>().TakeDamage(100);
        Input.SetAxis("Vertical", 1);
        Input.SetButton("Fire1", true);
        Seconds(0.5f);
        Assert.True(Flag("Isdead"));
        Assert.False(Flag("IsWalking"));
        Assert.Equal(Vector3.zero, Player.transform.position);
        Assert.Empty(Clones("Bullet"));
    }

    /// <summary>
    /// Rows give the clip names each soldier controller uses for running and idling.
    /// </summary>
    [Theory]
    [InlineData(typeof(Player2Controller), "Run_Rifle", "Idle_Rifle")]
    [InlineData(typeof(Player3Controller), "Run", "Idle")]
    public void TheSoldiersRunIdleAndFireWithTheirClips(Type controller, string run, string idle)
    {
        Scenes.playerController = controller;
        Load(2);
        Frames(1);
        Assert.Equal(idle, Player.GetComponent<Animation>().playing);
        Input.SetAxis("Vertical", 1);
        Input.SetAxis("Horizontal", 1);
        Frames(1);
        Assert.Equal(run, Player.GetComponent<Animation>().playing);
        Assert.Equal(200f / 60f, Player.transform.eulerAngles.y, 2);
        Assert.True(Player.transform.position.z > 0);
        Input.SetAxis("Vertical", 0);
        Input.SetAxis("Horizontal", 0);
        Input.SetButton("Fire1", true);
        Frames(1);
        Assert.Equal("Attack_1", Player.GetComponent<Animation>().playing);
        // Soldier bullets fly at magnitude 6, not at the mech's 300.
        Assert.Equal(6f, Velocity(Assert.Single(Clones("Bullet"))).magnitude, 2);
        // The next bullet appears between 0.25 and 0.35 seconds after the first.
        Seconds(0.25f);
        Assert.Single(Clones("Bullet"));
        Seconds(0.1f);
        Assert.Equal(2, Clones("Bullet").Length);
    }

    [Fact]
    public void AHitNarrowsTheBarAndDeathEndsTheGameThreeSecondsLater()
    {
        Load(2);
        Frames(1);
        var health = Player.GetComponent<Health>();
        health.TakeDamage(30);
        // The bar's width is the health value, so 30 damage leaves 70.
        Assert.Equal(70f, health.healthBar.sizeDelta.x);
        for (int i = 0; i < 5; i++) health.TakeDamage(40);
        // Damage past zero leaves the width at 0.
        Assert.Equal(0f, health.healthBar.sizeDelta.x);
        Assert.True(Health.PlayerDead);
        Assert.True(Flag("Isdead"));
        // Three explosion clones exist by the time the player is dead.
        Assert.Equal(3, Clones("Explosion").Length);
        GameOverAfter(3f);
    }
}
