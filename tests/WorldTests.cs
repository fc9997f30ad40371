/*
 * Checks the supporting objects of level 2: the orbiting follow camera, the radar blips for
 * spawned targets, the laser sight, a building's tint, and UICoroutine stepping. Objects are
 * spawned or moved by hand, frames are run, and positions, angles or colours are read back.
 */
using System.Collections;
using Example;
using UnityEngine;
using Xunit;

public class WorldTests : Play
{
    static Transform Player { get { return GameObject.Find("Player").transform; } }

    [Fact]
    public void TheCameraFollowsZoomsAndOrbitsWithinItsLimits()
    {
        Load(2);
        Transform cam = GameObject.Find("Main Camera").transform;
        Seconds(3f);
        // Once settled, the camera sits 10 units behind the player and pitched 20 degrees, and it
        // keeps that offset when the player moves.
        Near(Quaternion.Euler(20, 0, 0) * new Vector3(0, 0, -10), cam.position);
        Player.position = new Vector3(10, 0, 0);
        Seconds(3f);
        Near(Quaternion.Euler(20, 0, 0) * new Vector3(0, 0, -10) + new Vector3(10, 0, 0), cam.position);
        var control = GameObject.Find("Main Camera").GetComponent<CameraControll>();
        Commands.Execute("axis Mouse ScrollWheel 1");
        Frames(1);
        // One scroll step takes the distance to 5, and a large scroll the other way stops it at
        // 20.
        Assert.Equal(5f, control.distance);
        Commands.Execute("axis Mouse ScrollWheel -5");
        Frames(1);
        Assert.Equal(20f, control.distance);
        Commands.Execute("axis Mouse ScrollWheel 0");
        Commands.Execute("axis Mouse Y -100");
        Commands.Execute("axis Mouse X 10");
        Frames(1);
        // Mouse movement without the button held leaves the pitch at 20.
        Assert.Equal(20f, cam.eulerAngles.x, 2);
        Commands.Execute("button Mouse0 1");
        Frames(1);
        // With Mouse0 held, Y -100 pitches the camera to 80 and X 10 yaws it to 35.
        Assert.Equal(80f, cam.eulerAngles.x, 2);
        Assert.Equal(35f, cam.eulerAngles.y, 2);
        Commands.Execute("axis Mouse Y 100");
        Frames(1);
        // Y 100 brings the pitch back down only as far as 20.
        Assert.Equal(20f, cam.eulerAngles.x, 2);
    }

    [Fact]
    public void EachBlipSitsAtItsTargetTurnsWithThePlayerStaysInsideAndGoesWithIt()
    {
        Load(2);
        GameObject near = Scenes.Spawn("T", 3, 4);
        GameObject far = Scenes.Spawn("F", 20, 0);
        far.transform.eulerAngles = new Vector3(0, 30, 0);
        Frames(2);
        RectTransform blip = GameObject.Find("T.blip").GetComponent<RectTransform>();
        RectTransform farBlip = GameObject.Find("F.blip").GetComponent<RectTransform>();
        // A blip sits at ten times the target's x, z offset, capped at radius 100: (3, 4) gives
        // (30, 40), and (20, 0) would give 200 but sits at 100.
        Near(new Vector3(30, 40, 0), blip.localPosition);
        Near(new Vector3(100, 0, 0), farBlip.localPosition);
        // A blip's z angle is the player's yaw less the target's, so a target yaw of 30 gives 330.
        Assert.Equal(330f, farBlip.localEulerAngles.z, 2);
        Player.eulerAngles = new Vector3(0, 90, 0);
        Frames(2);
        // With the player turned 90 degrees, (30, 40) rotates to (-40, 30), and the blip's angle
        // becomes 90.
        Near(new Vector3(-40, 30, 0), blip.localPosition);
        Assert.Equal(90f, blip.localEulerAngles.z, 2);
        Object.Destroy(near);
        Frames(2);
        // Destroying the target removes its blip within two frames.
        Assert.False(blip);
    }

    [Fact]
    public void TheLaserSightReachesTheFirstThingAheadOrFiveThousand()
    {
        Load(2);
        LineRenderer line = GameObject.Find("LaserSight").GetComponent<LineRenderer>();
        Frames(1);
        // With nothing ahead, the line ends 5000 along z.
        Assert.Equal(5000f, line.GetPosition(1).z);
        GameObject target = Scenes.Spawn("T", 0, 30);
        Frames(1);
        Assert.Equal(27.5f, line.GetPosition(1).z, 3);
        Object.Destroy(target);
        Frames(2);
        Assert.Equal(5000f, line.GetPosition(1).z);
    }

    [Fact]
    public void ABuildingTurnsYellow()
    {
        Load(2);
        Frames(1);
        // Commands.Show lists objects with their colours; the building at (-30, 0, 0) is tinted
        // yellow.
        Assert.Contains("Building [Terrain] (-30, 0, 0) color RGBA(1.00, 0.92, 0.02, 1.00)", Commands.Show());
    }

    /// <summary>
    /// Counts each step in steps[0] and yields once per step, without end.
    /// </summary>
    static IEnumerator Count(int[] steps)
    {
        while (true)
        {
            steps[0]++;
            yield return null;
        }
    }

    [Fact]
    public void AStoppableCoroutineStepsOnceAFrameUntilStopped()
    {
        Load(2);
        var steps = new int[1];
        var routine = new UICoroutine(Get<PictureHit>("PictureHit"), Count(steps));
        // The first step runs at construction, before any frame.
        Assert.Equal(1, steps[0]);
        Frames(3);
        // After that it takes one step per frame, and none after Stop.
        Assert.Equal(4, steps[0]);
        routine.Stop();
        Frames(3);
        Assert.Equal(4, steps[0]);
    }
}
