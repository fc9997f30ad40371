/*
 * Checks the in-level HUD and its overlay panels: the score and target labels, the level-complete
 * panel with its unlock key in PlayerPrefs, the countdown and game-over panel, pause, and the
 * escape prompt. Tests set the score component's fields or static flags directly, run frames or
 * seconds, then read what GUI drew and which components are enabled. Buttons are pressed through
 * Click on their drawn text, or through ClickAt on a fixed rectangle.
 */
using UnityEngine;
using Xunit;

public class HudTests : Play
{
    /// <summary>
    /// True while any object tagged Ui exists; every panel tested here hides it.
    /// </summary>
    static bool UiShown { get { return GameObject.FindGameObjectWithTag("Ui") != null; } }

    [Fact]
    public void AtTheQuotaTheClockAndPauseStopAndTheLevelCompletesASecondAndAHalfLater()
    {
        Load(2);
        Frames(1);
        Assert.True(Shows("Score:0"));
        // Labels are matched exactly, including the two spaces after Targets.
        Assert.True(Shows("Targets  0/2"));
        var scorer = Get<score>("Score");
        // Level 2 needs 2 targets, so 200 points and a count of 2 meet its quota.
        scorer.GameScore = 200;
        scorer.count = 2;
        Frames(1);
        Assert.True(Shows("Score:200"));
        Assert.True(Shows("Targets  2/2"));
        // The clock and the pause component switch off in the same frame that the quota is met.
        Assert.False(Get<time>("Time").enabled);
        Assert.False(Get<PauseGame>("Pause & Quit").enabled);
        // The panel is absent after 1.4 seconds and present after 1.6, which pins its delay near
        // 1.5 seconds.
        Seconds(1.4f);
        Assert.False(Shows(" Level Completed "));
        Seconds(0.2f);
        Assert.True(Shows(" Level Completed "));
        Assert.True(Shows("Your score is : 200"));
        // Completing level 2 stores 1 under m1, the key the level select reads to unlock the next
        // slot.
        Assert.Equal(1, PlayerPrefs.GetInt("m1"));
        Assert.False(UiShown);
        Assert.False(Get<TouchController>("CF-FPP").enabled);
        Click(" Next ");
        // Next loads the following build index.
        Assert.Equal(3, Application.loadedLevel);
        Frames(1);
        Get<score>("Score").GameScore = 300;
        Frames(1);
        Click(" Menu ");
        Assert.Equal(0, Application.loadedLevel);
    }

    /// <summary>
    /// Each row pairs a build index with its target quota, and the score needed is 100 per target.
    /// </summary>
    [Theory]
    [InlineData(2, 2)] [InlineData(3, 3)] [InlineData(4, 4)] [InlineData(5, 4)] [InlineData(6, 4)] [InlineData(7, 5)] [InlineData(8, 5)]
    [InlineData(9, 6)] [InlineData(10, 7)] [InlineData(11, 9)] [InlineData(12, 9)] [InlineData(13, 10)] [InlineData(14, 10)]
    [InlineData(15, 10)] [InlineData(16, 11)] [InlineData(17, 11)] [InlineData(18, 11)] [InlineData(19, 14)] [InlineData(20, 14)] [InlineData(21, 14)]
    public void EachLevelHasItsQuotaUnlockKeyAndNextScene(int scene, int targets)
    {
        Load(scene);
        Frames(1);
        Assert.True(Shows("Targets  0/" + targets));
        // One target short of the quota, the level is still not complete after two seconds, and
        // the clock still runs.
        Get<score>("Score").GameScore = targets * 100 - 100;
        Seconds(2f);
        Assert.False(Get<score>("Score").compe);
        Assert.True(Get<time>("Time").enabled);
        Get<score>("Score").GameScore = targets * 100;
        Seconds(1.6f);
        Assert.True(Get<score>("Score").compe);
        // The unlock key is named after the scene before and holds that number: scene 7 writes 6
        // under m6.
        Assert.Equal(scene - 1, PlayerPrefs.GetInt("m" + (scene - 1)));
        // This rectangle is where Next is drawn; after scene 21 it leads back to the menu at 0.
        ClickAt(new Rect(660, 520, 180, 70));
        Assert.Equal(scene == 21 ? 0 : scene + 1, Application.loadedLevel);
    }

    /// <summary>
    /// Scenes 7 and 21 share the same starting clock value of 980.
    /// </summary>
    [Theory]
    [InlineData(2, 130)] [InlineData(3, 130)] [InlineData(4, 220)] [InlineData(5, 340)] [InlineData(6, 450)] [InlineData(7, 980)] [InlineData(21, 980)]
    public void TheClockStartsAtTheScenesTime(int scene, int seconds)
    {
        Load(scene);
        Frames(1);
        Assert.True(Shows("Time: " + seconds));
    }

    [Fact]
    public void TheClockCountsDownToGameOver()
    {
        Load(2);
        // Level 2 starts at 130, so 10 remain after 120 seconds, and the game ends 10 seconds
        // later.
        Seconds(120f);
        Assert.True(Shows("Time: 10"));
        GameOverAfter(10f);
    }

    [Fact]
    public void GameOverStopsPlayAndOffersMenuAndRestart()
    {
        Load(2);
        Frames(1);
        Get<score>("Score").GameScore = 100;
        // Raising the static game-over flag by hand brings up the panel within two frames.
        end2.isOver = true;
        Frames(2);
        Assert.True(Shows(" Game Over "));
        Assert.True(Shows(" Score: 100"));
        Assert.False(UiShown);
        Assert.False(Get<PauseGame>("Pause & Quit").enabled);
        Assert.False(Get<time>("Time").enabled);
        Assert.False(Get<score>("Score").enabled);
        Assert.False(Get<TouchController>("CF-FPP").enabled);
        Assert.Equal(0f, Time.timeScale);
        // With time stopped, a held vertical axis reads 0 through CFInput.
        Input.SetAxis("Vertical", 1);
        Assert.Equal(0f, CFInput.GetAxis("Vertical"));
        // Restart reloads scene 2, clears the flag and restores the time scale, and the held axis
        // reads through again one frame later.
        Click(" Restart ");
        Assert.Equal(2, Application.loadedLevel);
        Assert.False(end2.isOver);
        Assert.Equal(1f, Time.timeScale);
        Frames(1);
        Assert.Equal(1f, CFInput.GetAxis("Vertical"));
        end2.isOver = true;
        Frames(1);
        Click(" Menu ");
        Assert.Equal(0, Application.loadedLevel);
    }

    /// <summary>
    /// Clicks the pause control in the top-right corner, with a frame before it so the HUD has been
    /// drawn and a frame after it so the paused panel is drawn.
    /// </summary>
    static void Pause()
    {
        Frames(1);
        ClickAt(new Rect(1180, 90, 80, 80));
        Frames(1);
    }

    [Fact]
    public void PauseFreezesTheGameAndOffersResumeRestartAndMenu()
    {
        Load(2);
        Pause();
        Assert.True(Shows(" Paused "));
        Assert.Equal(0f, Time.timeScale);
        Assert.False(Get<time>("Time").enabled);
        Assert.False(Get<score>("Score").enabled);
        Click(" Resume ");
        Frames(1);
        Assert.False(Shows(" Paused "));
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Get<time>("Time").enabled);
        // A reference kept across Restart must be dead afterwards, which proves that the scene was
        // rebuilt and not just unpaused.
        GameObject before = GameObject.Find("Player");
        Pause();
        Click(" Restart ");
        Assert.Equal(2, Application.loadedLevel);
        Assert.False(before);
        Assert.Equal(1f, Time.timeScale);
        Pause();
        Click(" Menu ");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void EscapeAsksBeforeQuitting()
    {
        Load(2);
        Frames(1);
        Input.PressKey(KeyCode.Escape);
        Frames(2);
        // The prompt text is matched exactly, including its line break and padding spaces.
        Assert.True(Shows("Are you sure you \n want to Quit ? "));
        Assert.Equal(0f, Time.timeScale);
        Click(" No ");
        Frames(1);
        Assert.False(Shows("Are you sure you \n want to Quit ? "));
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Get<time>("Time").enabled);
        Input.PressKey(KeyCode.Escape);
        Frames(2);
        Click(" Yes ");
        Assert.True(Engine.quitRequested);
    }
}
