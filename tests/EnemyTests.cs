/*
 * Drives the ground enemies of a loaded level 2 scene through their life. Each test spawns one
 * enemy with a behaviour and a health component, runs frames, and moves it by hand into or out of
 * reach of the player. It shoots the enemy with real player projectiles from Hit, then reads
 * health, animator flags or playing clips, enemy rounds and the shared score. ScoredOnceAndGone
 * checks the ending that every kill shares.
 */
using System;
using System.Linq;
using Example;
using UnityEngine;
using Xunit;

public class EnemyTests : Play
{
    // A round of the player's gun (or a rocket) fired into the target from just in front of it.
    static void Hit(GameObject target, bool rocket = false)
    {
        // The projectile prefabs come from the player's controller, so each hit is made by a real
        // player shot.
        var mech = Get<RobotControlLevel1>("Player");
        // The shot starts 3 units short of the target on z and travels at 300 along +z, so it
        // reaches the target within the single frame that follows.
        Vector3 at = target.transform.position - new Vector3(0, 0, 3);
        var round = UnityEngine.Object.Instantiate(rocket ? mech.bulletPrefab : mech.bulletPrefab1, at, Quaternion.identity);
        round.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 300);
        Frames(1);
    }

    // Removed a second after its death, having scored 100 and one target once.
    static void ScoredOnceAndGone(GameObject enemy)
    {
        // The 1.1 seconds cover the one-second removal with a small margin, and the score is read
        // after that window.
        Seconds(1.1f);
        Assert.False(enemy);
        Assert.Equal(100, Get<score>("Score").GameScore);
        Assert.Equal(1, Get<score>("Score").count);
    }

    [Fact]
    public void TheLevelOneEnemyPatrolsThenChasesFiresAndHurtsWithinThirty()
    {
        Load(2);
        // Spawned 40 units out, where it patrols and does not chase.
        GameObject e = Scenes.Spawn("E", 0, 40, typeof(LevelOneEnemyBehaviour), typeof(LevelOneEnemy));
        Seconds(4.2f);
        // After 4.2 seconds of patrol it has moved on to waypoint index 2, and the player is still
        // untouched.
        Assert.Equal(2, e.GetComponent<LevelOneEnemyBehaviour>().movepoint);
        Assert.True(e.GetComponent<Animator>().GetBool("IsWalking"));
        Assert.Equal(100, Health.currentHealth);
        // Moving it to 20 puts it in reach: within two frames it has fired, the player has lost
        // health, and it has stepped toward the player.
        e.transform.position = new Vector3(0, 0, 20);
        Frames(2);
        Assert.True(Health.currentHealth < 100);
        Assert.NotEmpty(Clones("EnemyRound"));
        Assert.True(e.transform.position.z < 20);
        // One round and one strike a second, closing in at its walking pace.
        Assert.Equal(2, Spawned("EnemyRound", 2.5f).Count);
        // Over those 2.5 seconds the player loses less than 10 health, and the enemy closes less
        // than 5 units.
        Assert.True(Health.currentHealth > 90);
        Assert.True(e.transform.position.z > 15);
    }

    [Fact]
    public void TheLevelOneEnemyTakesTenABulletAndFiftyARocketAndDiesAtTen()
    {
        Load(2);
        GameObject e = Scenes.Spawn("E", 0, 40, typeof(LevelOneEnemyBehaviour), typeof(LevelOneEnemy));
        Frames(1);
        // Trace: 100 less 50 for the rocket gives 50, then three bullets at 10 each leave 20.
        Hit(e, rocket: true);
        Assert.Equal(50, e.GetComponent<LevelOneEnemy>().currentHealth);
        for (int i = 0; i < 3; i++) Hit(e);
        Assert.Equal(20, e.GetComponent<LevelOneEnemy>().currentHealth);
        Assert.False(e.GetComponent<LevelOneEnemy>().destroyOnDeath);
        // The fourth bullet takes it from 20 to 10, where the test name puts its death.
        Hit(e);
        Assert.True(e.GetComponent<Animator>().GetBool("Isdead"));
        // Moved back into firing range after dying, it fires no round for half a second and the
        // player keeps full health.
        e.transform.position = new Vector3(0, 0, 20);
        Assert.Empty(Spawned("EnemyRound", 0.5f));
        Assert.Equal(100, Health.currentHealth);
        ScoredOnceAndGone(e);
    }

    [Fact]
    public void TheLevelThreeEnemyPatrolsChasesStrikesAndDiesOnItsFirstBullet()
    {
        Load(2);
        GameObject e = Scenes.Spawn("E", 0, 40, typeof(Level3EnemyBehaviour), typeof(Level3EnemyHealth));
        Frames(2);
        // Two frames in, it plays Run and has moved along +x as its patrol.
        Assert.Equal("Run", e.GetComponent<Animation>().playing);
        Assert.True(e.transform.position.x > 0);
        e.transform.position = new Vector3(0, 0, 20);
        Frames(1);
        Assert.Equal("Run", e.GetComponent<Animation>().playing);
        Assert.True(e.transform.position.z < 20);
        // At 4 units it switches to Attack_1, and its strike takes exactly 1 health in that frame.
        e.transform.position = new Vector3(0, 0, 4);
        Frames(1);
        Assert.Equal("Attack_1", e.GetComponent<Animation>().playing);
        Assert.Equal(99, Health.currentHealth);
        // Moved away from the player before the shot, so no further strike happens while the shot
        // is checked.
        e.transform.position = new Vector3(0, 0, 40);
        Hit(e);
        // One bullet takes it straight to 0.
        Assert.Equal(0, e.GetComponent<Level3EnemyHealth>().currentHealth);
        Frames(1);
        Assert.Equal("Death_3", e.GetComponent<Animation>().playing);
        ScoredOnceAndGone(e);
    }

    /// <summary>
    /// Row one pairs the level 5 behaviour with the level 3 health and dies on the first bullet;
    /// row two uses the last enemy's own health and needs 12 bullets.
    /// </summary>
    [Theory]
    [InlineData(typeof(Level5enemyBehaviour), typeof(Level3EnemyHealth), "Charge_Hit", 1, "Death_1")]
    [InlineData(typeof(Level5LastEnemyBehav), typeof(Level5enemyHealth), "Walk", 12, "Death")]
    public void TheLevelFiveEnemiesChaseStrikeAndDieByTheirHealthRule(Type behaviour, Type health, string walk, int bullets, string death)
    {
        Load(2);
        GameObject e = Scenes.Spawn("E", 0, 20, behaviour, health);
        Frames(2);
        Assert.Equal(walk, e.GetComponent<Animation>().playing);
        e.transform.position = new Vector3(0, 0, 4);
        Frames(1);
        Assert.Equal("Attack_1", e.GetComponent<Animation>().playing);
        Assert.True(Health.currentHealth < 100);
        e.transform.position = new Vector3(0, 0, 40);
        // Fires bullets minus one shots, after which the enemy must still exist and no score has
        // been given; the next shot kills it.
        for (int i = 1; i < bullets; i++) Hit(e);
        Assert.True(e);
        Assert.Equal(0, Get<score>("Score").GameScore);
        Hit(e);
        Frames(1);
        Assert.Equal(death, e.GetComponent<Animation>().playing);
        ScoredOnceAndGone(e);
    }

    [Fact]
    public void EnemyHealthRulesHoldOnlyWhileThePlayerLives()
    {
        Load(2);
        GameObject e = Scenes.Spawn("E", 0, 40, typeof(Level5LastEnemyBehav), typeof(Level5enemyHealth));
        Frames(1);
        Hit(e);
        // One bullet takes 8, so 100 becomes 92, and the health bar's width follows the health
        // value one to one.
        Assert.Equal(92, e.GetComponent<Level5enemyHealth>().currentHealth);
        Assert.Equal(92f, e.GetComponent<Level5enemyHealth>().healthBar.sizeDelta.x);
        // While PlayerDead is set, a further hit leaves the enemy's health unchanged.
        Health.PlayerDead = true;
        Hit(e);
        Assert.Equal(92, e.GetComponent<Level5enemyHealth>().currentHealth);
    }
}
