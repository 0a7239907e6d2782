using Xunit;

public class MenuTests
{
    [Fact]
    public void SplashWaitsSeventyFramesAfterItsAnimationThenLoadsTheLandingPage()
    {
        Game.Load("splash");
        Game.Wait(150);
        Assert.True(Game.Script<splash_screen_finish>().start_timer);
        Assert.False(Game.Shown("destroy_splash_screen"));
        Game.Wait(69);
        Assert.Equal("splash", Game.Scene);
        Game.Wait(1);
        Assert.Equal("landing_page", Game.Scene);
    }
}
