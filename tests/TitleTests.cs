/*
 * Drives the title intro through the Play harness, advancing time with waits and checking each
 * step's sounds, the bubbles and slide on screen, and the camera until the room scene loads.
 */
using Xunit;

public class TitleTests
{
    [Fact]
    public void Intro_plays_from_START_and_loads_the_room()
    {
        // Start must report no sound; the first comes with the START click.
        Assert.DoesNotContain("♪", Play.Start("title", "click"));
        Assert.Equal("[title] camera (0,0)", Play.Status);

        Assert.Contains("♪ selectItemSE", Play.Do("click START;wait 101"));
        Assert.Equal("[title] camera (0,-440)", Play.Status);
        string walk = Play.Do("wait 160");
        Assert.Contains("♪ moveSE", walk);
        Assert.Contains("♪ title_bgm", walk);
        Assert.Contains("hukidashi bubble_where", Play.Look);
        Play.Do("wait 80");
        Assert.Contains("slide slide", Play.Look);
        Assert.Contains("hukidashi bubble_what", Play.Look);
        Assert.Contains("♪ jumpSE", Play.Do("wait 300"));
        Assert.StartsWith("[room] camera (48,-500) state 10", Play.Status);
    }
}
