/*
 * Runs one set of checks over every behaviour and shoot pair in Robots: death from one player
 * bullet, standing and firing within range, patrolling beyond it, and each robot keeping its own
 * state. Robots are spawned on the z axis ahead of the player. Fired collects their rounds frame
 * by frame, recording when each EnemyRound clone appeared and its velocity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Example;
using UnityEngine;
using Xunit;

public class RobotTests : Play
{
    /// <summary>
    /// Each pair is a movement component and a firing component added together to one spawned
    /// robot.
    /// </summary>
    public static TheoryData<Type, Type> Robots = new TheoryData<Type, Type> {
        { typeof(robot2LevelOne), typeof(robot2LevelOneShoot) }, { typeof(LeveltwoEnemy3), typeof(LeveltwoEnemy3Shoot) },
        { typeof(TeamLevelRobot1), typeof(TeamLevelRobot1Shoots) }, { typeof(TeamRobo1), typeof(TeamRobo1Shoot) },
        { typeof(LT_JET), typeof(LT_JETShoot) }, { typeof(jComandoBehavior2), typeof(jComandoShoot2) },
        { typeof(Level3Robot4), typeof(Level3Robot4Shoot) }, { typeof(Level12Robot), typeof(Level12RobotShoot) },
        { typeof(Level13Robot), typeof(Level13RobotShoot) }, { typeof(Level15), typeof(Level15Shoot) },
        { typeof(Level16), typeof(Level16Shoot) }, { typeof(Level17), typeof(Level17Shoot) },
        { typeof(Level18), typeof(Level18Shoot) }, { typeof(Legs_LT), typeof(Legs_LTShoot) },
        { typeof(Legs_LTMed), typeof(Legs_LTMedShoot) }, { typeof(Legs_Lt10), typeof(Legs_10Shoot) },
        { typeof(Legs_Med), typeof(Legs_MedShoot) } };

    static List<(float at, Vector3 velocity)> Fired(float seconds)
    {
        return Spawned("EnemyRound", seconds).Select(s => (s.at, s.clone.GetComponent<Rigidbody>().velocity)).ToList();
    }

    // The player's gun fires one round, and it flies for ten frames.
    static void FireOneRound()
    {
        Input.SetButton("Fire1", true);
        Frames(1);
        Input.SetButton("Fire1", false);
        // The ten frames give the round time to reach the robot before its flags are read.
        Frames(10);
    }

    [Theory, MemberData(nameof(Robots))]
    public void APlayerBulletKillsTheRobotForOneTargetOnce(Type robot, Type shoot)
    {
        Load(2);
        // Spawned 30 ahead, straight in the bullet's path.
        GameObject r = Scenes.Spawn("R", 0, 30, robot, shoot);
        Frames(1);
        FireOneRound();
        Assert.True(r.GetComponent<Animator>().GetBool("Isdead"));
        Assert.False(r.GetComponent<Animator>().GetBool("Isidle"));
        // The robot is still there after 1.3 seconds and gone by 1.6.
        Seconds(1.3f);
        Assert.True(r);
        Seconds(0.3f);
        Assert.False(r);
        Assert.Equal(100, Get<score>("Score").GameScore);
        Assert.Equal(1, Get<score>("Score").count);
    }

    [Theory, MemberData(nameof(Robots))]
    public void WithinSeventyTheRobotStopsFacesThePlayerAndFiresAtTheBandsSpeed(Type robot, Type shoot)
    {
        Load(2);
        // At 50, inside the 70 range, it stays where it spawned and turns to 180 degrees to face
        // the player. It fires at 4 and then 5 seconds, and the first round flies at 248.
        GameObject r = Scenes.Spawn("R", 0, 50, robot, shoot);
        var fired = Fired(5.5f);
        Assert.Equal(new Vector3(0, 0, 50), r.transform.position);
        Assert.Equal(180f, r.transform.eulerAngles.y, 1);
        Assert.Equal(2, fired.Count);
        Assert.Equal(4f, fired[0].at, 1);
        Assert.Equal(5f, fired[1].at, 1);
        Near(new Vector3(0, 0, -248), fired[0].velocity);
    }

    [Theory, MemberData(nameof(Robots))]
    public void BeyondSeventyTheRobotPatrolsAndHoldsFire(Type robot, Type shoot)
    {
        Load(2);
        // At 75 it fires nothing for 6 seconds and walks away from its spawn point.
        GameObject r = Scenes.Spawn("R", 0, 75, robot, shoot);
        Assert.Empty(Fired(6f));
        Assert.NotEqual(new Vector3(0, 0, 75), r.transform.position);
        Assert.True(r.GetComponent<Animator>().GetBool("IsWalking"));
    }

    [Theory, MemberData(nameof(Robots))]
    public void EachRobotOfAClassKeepsItsOwnRangeAndAnimator(Type robot, Type shoot)
    {
        Load(2);
        GameObject near = Scenes.Spawn("N", 0, 50, robot, shoot);
        GameObject far = Scenes.Spawn("F", 0, 80, robot, shoot);
        // Only the near robot fires, and just once in 4.1 seconds.
        Assert.Single(Fired(4.1f));
        Assert.NotEmpty(near.GetComponent<Animator>().On);
        Assert.True(far.GetComponent<Animator>().GetBool("IsWalking"));
        // The player's round kills only the near robot; the far one keeps walking after the near
        // one is removed.
        FireOneRound();
        Assert.True(near.GetComponent<Animator>().GetBool("Isdead"));
        Assert.False(far.GetComponent<Animator>().GetBool("Isdead"));
        Seconds(2f);
        Assert.False(near);
        Assert.True(far.GetComponent<Animator>().GetBool("IsWalking"));
    }

    /// <summary>
    /// Speed is chosen by distance band; the robot at 50 in the range test fires at 248 like the
    /// row for 40, so the two distances share a band.
    /// </summary>
    [Theory]
    [InlineData(20f, 210f)]
    [InlineData(30f, 225f)]
    [InlineData(40f, 248f)]
    [InlineData(65f, 255f)]
    public void TheRoundIsFasterTheFartherThePlayerIs(float distance, float speed)
    {
        Load(2);
        Scenes.Spawn("R", 0, distance, typeof(Level12Robot), typeof(Level12RobotShoot));
        Assert.Equal(speed, Assert.Single(Fired(4.1f)).velocity.magnitude, 2);
    }
}
