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
        Frames(1);
        Assert.False(Shows(" Exit "));
        Assert.Equal(4, GUI.drawn.Count);
        Seconds(0.9f);
        Assert.Equal(0, Application.loadedLevel);
        Seconds(0.2f);
        Assert.Equal(1, Application.loadedLevel);
    }
}
