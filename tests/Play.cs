// Starts each test as the start does: the start's scenes, registered anew, with the engine's and
// the game's shared state as a new run has it. Scripts that throw fail the test.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Example;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play : IDisposable
{
    static Play() { Console.SetError(TextWriter.Null); }

    protected Play()
    {
        Scenes.Register();
        Scenes.spawns.Clear();
        Scenes.playerController = typeof(RobotControlLevel1);
        PlayerPrefs.DeleteAll();
        Input.Reset();
        Time.timeScale = 1;
        Screen.width = 1280;
        Screen.height = 800;
        Engine.quitRequested = false;
        Engine.errors.Clear();
    }

    public void Dispose() { Assert.Empty(Engine.errors); }

    protected static void Load(int scene) { Engine.LoadScene(scene); }

    protected static void Frames(int count)
    {
        for (int i = 0; i < count; i++) Engine.Frame();
    }

    protected static void Seconds(float seconds) { Frames((int)Math.Round(seconds / Engine.step)); }

    // The prefab's copies now in the scene.
    protected static GameObject[] Clones(string prefab) { return Engine.Objects.Where(g => g.name == prefab + "(Clone)").ToArray(); }

    // The clones of a prefab that appear over the given time, each with the seconds it appeared at.
    protected static List<(float at, GameObject clone)> Spawned(string prefab, float seconds)
    {
        var known = Engine.Objects.ToList();
        var seen = new List<(float, GameObject)>();
        for (int frame = 1; frame <= Math.Round(seconds / Engine.step); frame++)
        {
            Frames(1);
            foreach (GameObject g in Clones(prefab).Except(known))
            {
                known.Add(g);
                seen.Add((frame * Engine.step, g));
            }
        }
        return seen;
    }

    protected static bool Shows(string text) { return GUI.drawn.Any(d => d.text == text); }

    // Clicks the middle of the button drawn last frame with this text, and runs the frame.
    protected static void Click(string text)
    {
        ClickAt(GUI.drawn.Last(d => d.kind == "Button" && d.text == text).rect);
    }

    protected static void ClickAt(Rect r)
    {
        GUI.Click(r.x + r.width / 2, r.y + r.height / 2);
        Frames(1);
    }

    // The game ends with its panel after this long, not before.
    protected static void GameOverAfter(float seconds)
    {
        Seconds(seconds - 0.1f);
        Assert.False(end2.isOver);
        Seconds(0.2f);
        Assert.True(end2.isOver);
        Frames(1);
        Assert.True(Shows(" Game Over "));
    }

    protected static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.True(Vector3.Distance(expected, actual) < 0.01f, "expected " + expected + ", got " + actual);
    }

    protected static T Get<T>(string name) where T : class { return GameObject.Find(name).GetComponent<T>(); }
}
