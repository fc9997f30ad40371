/*
 * Covers the start menu at scene 0 and the level select at scene 1. The start menu is tested in
 * two forms: the immediate-mode GUI on the main camera and the canvas-based MenuScript. The level
 * select is checked for its locked slots and the scenes they open.
 */
using Example;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void PlayShowsTheOverlayAndLoadsTheLevelSelectAboutASecondLater()
    {
        Load(0);
        Frames(1);
        Click(" Play ");
        // Play hides the other buttons and draws four items as an overlay, then loads scene 1
        // between 0.9 and 1.1 seconds later.
        Frames(1);
        Assert.False(Shows(" Exit "));
        Assert.Equal(4, GUI.drawn.Count);
        Seconds(0.9f);
        Assert.Equal(0, Application.loadedLevel);
        Seconds(0.2f);
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void ExitAsksYesOrNoAndEscapeQuits()
    {
        Load(0);
        Frames(1);
        Click(" Exit ");
        Frames(1);
        Assert.False(Shows(" Play "));
        Assert.True(Shows(" Yes "));
        Click(" No ");
        Frames(1);
        Assert.True(Shows(" Play "));
        Assert.False(Engine.quitRequested);
        Click(" Exit ");
        Frames(1);
        Click(" Yes ");
        Assert.True(Engine.quitRequested);
        // The flag is cleared so that a quit request raised by the escape key can be told apart
        // from the one raised by Yes.
        Engine.quitRequested = false;
        Input.PressKey(KeyCode.Escape);
        Frames(1);
        Assert.True(Engine.quitRequested);
    }

    [Fact]
    public void TheMenuScalesFromItsLayoutAndStaysEnabled()
    {
        // At twice the default 1280x800, Play lands at 1080,600 with a size of 400x160, so its
        // rectangle scales with the screen; it is drawn even though its component was switched off
        // first.
        Screen.width = 2560;
        Screen.height = 1600;
        Load(0);
        Get<MainManu1>("Main Camera").enabled = false;
        Frames(2);
        Assert.Contains(GUI.drawn, d => d.text == " Play " && d.rect.Equals(new Rect(1080, 600, 400, 160)));
    }

    [Fact]
    public void TheCanvasMenuKeepsOneCanvasAndLoadsTheFirstLevel()
    {
        Load(0);
        Frames(1);
        var menu = Get<MenuScript>("Menu");
        // Each of these calls leaves exactly one of the three canvases active.
        Commands.Execute("call Menu MenuScript.Load");
        Assert.Equal((false, true, false), (menu.MainCanvas.activeSelf, menu.LoadCanvas.activeSelf, menu.OptionsCanvas.activeSelf));
        Commands.Execute("call Menu MenuScript.Options");
        Assert.Equal((false, false, true), (menu.MainCanvas.activeSelf, menu.LoadCanvas.activeSelf, menu.OptionsCanvas.activeSelf));
        Commands.Execute("call Menu MenuScript.MainMenu");
        Assert.Equal((true, false, false), (menu.MainCanvas.activeSelf, menu.LoadCanvas.activeSelf, menu.OptionsCanvas.activeSelf));
        // LoadGame and Play both load scene 2 by the next frame.
        Commands.Execute("call Menu MenuScript.LoadGame");
        Frames(1);
        Assert.Equal(2, Application.loadedLevel);
        Load(0);
        Commands.Execute("call Menu MenuScript.Play");
        Frames(1);
        Assert.Equal(2, Application.loadedLevel);
        Load(0);
        Commands.Execute("call Menu MenuScript.Exit");
        Assert.True(Engine.quitRequested);
    }

    [Fact]
    public void TheLevelSelectGoesBackOpensTheFirstLevelAndTheUnlockedOnes()
    {
        Load(1);
        Frames(1);
        // The top-left rectangle is the back button, which returns to scene 0.
        ClickAt(new Rect(20, 20, 120, 60));
        Assert.Equal(0, Application.loadedLevel);
        Load(1);
        Frames(1);
        // Slot 1 is covered by a texture while it is locked; slot 0 is open from the start.
        Assert.Contains(GUI.drawn, d => d.kind == "Texture" && d.rect.Equals(Scenes.LevelSlot(1)));
        ClickAt(Scenes.LevelSlot(0));
        Seconds(0.9f);
        Assert.Equal(1, Application.loadedLevel);
        Seconds(0.2f);
        Assert.Equal(2, Application.loadedLevel);
        // With m1 set, slot 1 loses its lock texture and opens scene 3 at once.
        PlayerPrefs.SetInt("m1", 1);
        Load(1);
        Frames(1);
        Assert.DoesNotContain(GUI.drawn, d => d.kind == "Texture" && d.rect.Equals(Scenes.LevelSlot(1)));
        ClickAt(Scenes.LevelSlot(1));
        Assert.Equal(3, Application.loadedLevel);
        PlayerPrefs.SetInt("m14", 14);
        Load(1);
        Frames(1);
        // Slot n opens scene n plus 2: slot 0 opens 2, slot 1 opens 3, and slot 14 opens 16.
        ClickAt(Scenes.LevelSlot(14));
        Assert.Equal(16, Application.loadedLevel);
    }
}
