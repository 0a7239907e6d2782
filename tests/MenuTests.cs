/*
 * Menu-scene tests: each loads a scene through Game.Load, advances it with typed commands such as
 * "wait N", "click name" and "send name message", then checks the captured output, the current
 * scene or which objects are active by path. Frame counts are exact, so each test pins how many
 * frames a step takes. A scene change shows either as a "scene: name" line printed by the scene
 * builder or through Game.Scene. The tests share engine and ad state and run one at a time.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void SplashWaitsSeventyFramesAfterItsAnimationThenLoadsTheLandingPage()
    {
        Game.Load("splash");
        // By frame 150 the splash timer is running and the animated object is no longer active.
        Game.Play("wait 150");
        Assert.True(Game.Script<splash_screen_finish>().start_timer);
        Assert.False(Game.Shown("destroy_splash_screen"));
        // 219 frames in, the splash is still current; the 220th frame builds the landing page, and
        // the builder prints its "scene:" line.
        Game.Play("wait 69");
        Assert.Equal("splash", Game.Scene);
        Assert.Contains("scene: landing_page", Game.Play("wait 1"));
    }

    [Fact]
    public void LandingPageScrollsBlinksThePromptAndShowsTheBanner()
    {
        Game.Load("splash");
        // The landing page is built on frame 220, so the banner line appears within the first 221
        // frames.
        Assert.Contains("ad: banner shown", Game.Play("wait 221"));
        Game.Play("wait 19");
        // At frame 240 the prompt is visible. The next frame hides it and moves the background
        // offset on. It stays hidden for 20 frames and shows again on frame 261.
        Assert.True(Game.Shown("press_play_button/button"));
        float offset = Game.Script<Renderer>().material.mainTextureOffset.x;
        Game.Play("wait 1");
        Assert.True(Game.Script<Renderer>().material.mainTextureOffset.x > offset);
        Assert.False(Game.Shown("press_play_button/button"));
        Game.Play("wait 19");
        Assert.False(Game.Shown("press_play_button/button"));
        Game.Play("wait 1");
        Assert.True(Game.Shown("press_play_button/button"));
    }

    [Fact]
    public void PlayShowsTheLoadingCanvasHidesTheMenuAndLoadsTheTutorialWithoutTheBanner()
    {
        Game.Load("landing_page");
        // The first wait lets the scene's scripts start before the click. The click by itself
        // plays the sound, shows the last loading text and disables the menu canvas.
        Game.Play("wait 1", "click play_button");
        Assert.True(Game.Script<play_button>().button_sound.isPlaying);
        Assert.True(Game.Shown("loading_canvas/bg_load/loading_text4"));
        Assert.False(Game.Script<canvas_disable>().GetComponent<Canvas>().enabled);
        // The load takes two frames: after one the landing page is still current, and after the
        // second the tutorial is.
        Game.Play("wait 1");
        Assert.Equal("landing_page", Game.Scene);
        Game.Play("wait 1");
        Assert.Equal("tutorial", Game.Scene);
        // The banner is removed on the tutorial's first frame.
        Assert.Contains("ad: banner removed", Game.Play("wait 1"));
    }

    [Fact]
    public void LoadingTextsTakeTurnsEveryTenFrames()
    {
        Game.Load("final_score");
        // After one frame, the click and nine more frames, the fourth text still shows. On the
        // tenth frame it gives way to the first text, and ten frames later the first gives way to
        // the second.
        Game.Play("wait 1", "click next_button_final", "wait 9");
        Assert.True(Game.Shown("loading_canvas/bg_load/loading_text4"));
        Game.Play("wait 1");
        Assert.True(Game.Shown("loading_canvas/bg_load/loading_text1"));
        Assert.False(Game.Shown("loading_canvas/bg_load/loading_text4"));
        Game.Play("wait 10");
        Assert.True(Game.Shown("loading_canvas/bg_load/loading_text2"));
        Assert.False(Game.Shown("loading_canvas/bg_load/loading_text1"));
    }

    [Fact]
    public void ExitButtonLightsUpUnderTheMouseAndEndsTheProgram()
    {
        Game.Load("landing_page");
        // exit_1 starts active because the scene builder names it in Fill's shown list. Hovering
        // swaps it for exit_2 and leaving swaps it back; only the click sets Engine.quit.
        Game.Play("wait 1", "send exit_game_button OnMouseOver");
        Assert.True(Game.Shown("exit_game_button/exit_2"));
        Assert.False(Game.Shown("exit_game_button/exit_1"));
        Game.Play("send exit_game_button OnMouseExit");
        Assert.True(Game.Shown("exit_game_button/exit_1"));
        Assert.False(Engine.quit);
        Game.Play("click exit_game_button");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void TutorialStepsThroughItsPagesThenLoadsTheFirstStage()
    {
        Game.Load("tutorial");
        // bg_tutor1 starts shown, so three Go clicks reach page four. Prev steps back one page,
        // and a Go click past page four removes the tutorial canvas and brings up the loading
        // canvas.
        Game.Play("wait 1", "click go_button_tutorial", "click go_button_tutorial", "click go_button_tutorial", "wait 1");
        Assert.True(Game.Shown("go_button_tutorial/bg_tutor4"));
        Assert.False(Game.Shown("go_button_tutorial/bg_tutor3"));
        Game.Play("click prev_button_tutorial", "wait 1");
        Assert.True(Game.Shown("go_button_tutorial/bg_tutor3"));
        Game.Play("click go_button_tutorial", "click go_button_tutorial", "wait 1");
        Assert.False(Game.Shown("destroy_tutor"));
        Assert.True(Game.Shown("loading_canvas/bg_load"));
        // Counting the wait after the clicks, 48 frames pass with no load, and stage_1 arrives on
        // the 49th.
        Game.Play("wait 47");
        Assert.Equal("tutorial", Game.Scene);
        Game.Play("wait 1");
        Assert.Equal("stage_1", Game.Scene);
    }

    [Fact]
    public void PrevFromTheFirstTutorialPageReturnsToTheLandingPage()
    {
        Game.Load("tutorial");
        // On the first page, Prev changes the scene with no further frame waited.
        Game.Play("wait 1", "click prev_button_tutorial");
        Assert.Equal("landing_page", Game.Scene);
    }

    [Fact]
    public void FinalScoreShowsTheKeptTotalAndNextReturnsToTheLandingPage()
    {
        Game.Load("final_score");
        Game.Play("wait 1");
        // The total is set after the first frame and the text picks it up on the next. The "show"
        // command prints each text as "text tag: value"; carriage returns are stripped so the
        // match holds with either line ending.
        Game.Script<score_sistem>().total_score = 950;
        Assert.Contains("text final_score: 950\ntext final_range: B", Game.Play("wait 1", "show").Replace("\r", ""));
        Game.Play("click next_button_final");
        Assert.True(Game.Shown("loading_canvas/bg_load"));
        // This is the same 49-frame delay as the tutorial's last Go click.
        Game.Play("wait 48");
        Assert.Equal("final_score", Game.Scene);
        Game.Play("wait 1");
        Assert.Equal("landing_page", Game.Scene);
    }

    /// <summary>
    /// Rank bands for the kept total: 400 and below, negatives included, give D; 401 to 800 give C;
    /// 801 to 1200 give B; above 1200 gives A. Here the total is set before the first frame, on the
    /// keeper the scene builder has already made.
    /// </summary>
    [Theory]
    [InlineData(-20, "D")]
    [InlineData(0, "D")]
    [InlineData(400, "D")]
    [InlineData(401, "C")]
    [InlineData(800, "C")]
    [InlineData(801, "B")]
    [InlineData(1200, "B")]
    [InlineData(1201, "A")]
    public void FinalRankBoundaries(int total, string rank)
    {
        Game.Load("final_score");
        Game.Script<score_sistem>().total_score = total;
        Game.Play("wait 1");
        Assert.Equal(rank, GameObject.FindWithTag("final_range").GetComponent<UnityEngine.UI.Text>().text);
    }
}
