using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void FirstStartStoresTheDefaultsAndStartsTheGraphicsRun()
    {
        Start();
        var texts = Get<ItemLoader>("LanguageButton");
        Do("frames 1");
        Assert.Equal(1000, Int("Money"));
        Assert.Equal(3, Int("Kristal"));
        Assert.Equal(10, Int("OyunHakki"));
        Assert.Equal(5, Int("Nitro"));
        Assert.Equal(3, Int("Slow"));
        Assert.Equal(1, Int("AutoGraphics"));
        Assert.Equal("Enter Player Name", PlayerPrefs.GetString("playerName"));
        Assert.Equal(3, Int("dil"));
        Assert.Equal("Single Player", texts.singleplayer.text);
        Assert.Equal(1, Application.loadedLevel);
    }
}
