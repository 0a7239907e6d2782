/*
 * Stage-end tests cover winning, either by beating the three enemies or, on a hole stage, by
 * score. They check the finish line, the accomplished board, its tally into the kept total and the
 * rank. They also check the interstitial's timing and the Next, Continue, No and Exit buttons
 * along with the failure count. Each test starts through Game.Stage, so no random items spawn. The
 * helpers look the navigator and keeper up on every use, so after a reload they follow whichever
 * instances the current scene holds.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StageEndTests
{
    static all_navigator Navigator
    {
        get { return Game.Script<all_navigator>(); }
    }

    static score_sistem Keeper
    {
        get { return Game.Script<score_sistem>(); }
    }

    static void BeatTheEnemies()
    {
        // Zeroing all three healths and running a single frame is enough for the navigator to
        // count every death.
        Game.Script<enemy_ai>().enemy_health = 0;
        Game.Script<enemy_ai2>().enemy_health = 0;
        Game.Script<enemy_ai3>().enemy_health = 0;
        Game.Play("wait 1");
        Assert.Equal(3, Navigator.enemy_die);
    }

    static void WaitFor(string path)
    {
        // Polls one frame at a time and gives up after 1000 frames, so a path that never shows
        // fails the assertion instead of looping forever.
        for (int frames = 0; !Game.Shown(path) && frames < 1000; frames++) Game.Play("wait 1");
        Assert.True(Game.Shown(path));
    }

    static void Die()
    {
        // Two frames are what a death takes to bring up the continue panel, as the rider-death
        // test checks.
        Game.Script<bike_yao>().yao_health = 0;
        Game.Play("wait 2");
    }

    [Fact]
    public void BeatingTheEnemiesBringsTheFinishLineTheSlowingBackgroundTheBoardTheTallyAndTheRank()
    {
        Game.Stage("stage_1");
        // Worked tally: total 100, plus score1 30, plus score2 60, less min_score4 10, gives 180.
        // The stage figure 30 + 60 − 10 = 80 falls in the C band.
        Navigator.score1 = 30;
        Navigator.score2 = 60;
        Navigator.min_score4 = 10;
        Keeper.total_score = 100;
        BeatTheEnemies();
        // The finish line appears on the 199th frame after the win frame, and the board on the
        // 110th frame after that.
        Game.Play("wait 198");
        Assert.False(Game.Shown("finish_line/finish"));
        Game.Play("wait 1");
        Assert.True(Game.Shown("finish_line/finish"));
        Material background = Game.Script<bg_scroll>().GetComponent<Renderer>().material;
        float scrolled = background.mainTextureOffset.x;
        Game.Play("wait 109");
        Assert.False(Game.Shown("all_navigator/accomplished_base"));
        Game.Play("wait 1");
        Assert.True(Game.Shown("all_navigator/accomplished_base"));
        Assert.Equal(180, Keeper.total_score);
        WaitFor("bike_yao/flag_2");
        Assert.False(Game.Shown("bike_yao/flag_1"));
        // The background is flagged to stop, yet it is still scrolling 20 frames later.
        Assert.True(Game.Script<finish_line>().stop_bg);
        Game.Play("wait 20");
        Assert.True(background.mainTextureOffset.x > scrolled);
        Assert.Equal(":   21", Game.Text("font_accomplished3"));
        Assert.Equal(":   10", Game.Text("font_accomplished7"));
        WaitFor("all_navigator/go_button/next_button_allstage");
        Assert.Equal(":   30", Game.Text("font_accomplished2"));
        Assert.Equal(":   80", Game.Text("font_accomplished8"));
        Assert.Equal("C", Game.Text("font_accomplished9"));
        // When the board's Next button shows, the total is still 180, so the tally was added only
        // once.
        Assert.Equal(180, Keeper.total_score);
    }

    [Fact]
    public void HoleStageWonAtMaxHoleGoesOnToTheGoPanelOutOfTheEnemiesReach()
    {
        // Stage 3 starts with the order sign. Reaching score1 60 wins it outright and counts all
        // three enemies as beaten in one frame. The total ends at 60 and the rank is A. The rider
        // keeps all 30 health and the continue panel stays hidden.
        Game.Stage("stage_3");
        Assert.True(Game.Shown("all_navigator/order_sign"));
        Navigator.score1 = 60;
        Game.Play("wait 1");
        Assert.Equal(3, Navigator.enemy_die);
        Assert.True(Game.Shown("all_navigator/order_sign_complete"));
        WaitFor("all_navigator/accomplished_base");
        Assert.Equal(60, Keeper.total_score);
        WaitFor("all_navigator/go_button/next_button_allstage");
        Assert.Equal("A", Game.Text("font_accomplished9"));
        Assert.Equal(30, Game.Script<bike_yao>().yao_health);
        Assert.False(Game.Shown("all_navigator/continue_button"));
    }

    [Fact]
    public void TheInterstitialShowsOnce120FramesAfterTheWin()
    {
        Game.Stage("stage_1");
        BeatTheEnemies();
        // BeatTheEnemies has already run one frame, so the ad shows on the 120th frame after the
        // enemies fall, and not again over the next 300.
        Assert.DoesNotContain("interstitial shown", Game.Play("wait 118"));
        Assert.Contains("ad: interstitial shown", Game.Play("wait 1"));
        Assert.DoesNotContain("interstitial shown", Game.Play("wait 300"));
    }

    [Fact]
    public void AnInterstitialNotLoadedAtTheFirstTryShowsOnceItHasLoaded()
    {
        Game.Stage("stage_1");
        // Admob's showInterstitial clears the ready flag, so none is ready at the win. Nothing
        // shows for 200 frames; once one is loaded, it shows within 120.
        admob.Admob.Instance().showInterstitial();
        BeatTheEnemies();
        Assert.DoesNotContain("interstitial shown", Game.Play("wait 200"));
        admob.Admob.Instance().loadInterstitial();
        Assert.Contains("ad: interstitial shown", Game.Play("wait 120"));
    }

    [Fact]
    public void NextLoadsTheFollowingStageAndTheLastLeadsToTheFinalScore()
    {
        // Stage 1 leads to stage 2, and stage 12, the last, leads to the final score. Next also
        // resets the failure count from 2 to 0, and the load lands on the 49th frame after the
        // click frame.
        foreach (int stage in new[] { 1, 12 })
        {
            Game.Stage("stage_" + stage);
            Keeper.failed_number = 2;
            BeatTheEnemies();
            WaitFor("all_navigator/go_button/next_button_allstage");
            Game.Play("wait 1", "click next_button_allstage");
            Assert.Equal(0, Keeper.failed_number);
            Assert.True(Game.Shown("loading_canvas/bg_load"));
            Game.Play("wait 48");
            Assert.Equal("stage_" + stage, Game.Scene);
            Game.Play("wait 1");
            Assert.Equal(stage == 12 ? "final_score" : "stage_2", Game.Scene);
        }
    }

    [Fact]
    public void ContinueReloadsTheStageAndNoReturnsToTheLandingPage()
    {
        Game.Stage("stage_4");
        Die();
        Assert.Contains("scene: stage_4", Game.Play("click yes_button_allstage"));
        // The reload rebuilds the stage with a new spawner, so items are switched off again before
        // the second death.
        Game.Script<item_spawn>().enabled = false;
        Die();
        Assert.Contains("scene: landing_page", Game.Play("click no_button"));
    }

    [Fact]
    public void ContinueClickedOnTheFrameThePanelShowsReloadsTheStage()
    {
        Game.Stage("stage_4");
        Game.Script<bike_yao>().yao_health = 0;
        // WaitFor returns on the very frame the Yes button becomes active, and the click follows
        // with no frame in between. The output is then checked for any printed exception.
        WaitFor("all_navigator/continue_button/yes_button_allstage");
        string output = Game.Play("click yes_button_allstage");
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("scene: stage_4", output);
    }

    [Fact]
    public void ExitButtonReturnsToTheLandingPageWithItsSoundAndPressedImage()
    {
        Game.Stage("stage_2");
        exit_button_all exit = Game.Script<exit_button_all>();
        Image image = GameObject.FindWithTag("image_exit").GetComponent<Image>();
        // Pressing swaps the tagged image to img_exit2 and starts the sound. Releasing puts
        // img_exit1 back, and the landing page follows one frame later.
        Game.Play("send exit_button_all press_exit");
        Assert.Equal(exit.img_exit2, image.sprite);
        Assert.True(exit.button_sound.isPlaying);
        Game.Play("send exit_button_all unpress_exit");
        Assert.Equal(exit.img_exit1, image.sprite);
        Game.Play("wait 1");
        Assert.Equal("landing_page", Game.Scene);
    }

    [Theory]
    [InlineData(1, -10, 0, "D")]
    [InlineData(1, 40, 0, "D")]
    [InlineData(1, 41, 0, "C")]
    [InlineData(1, 80, 0, "C")]
    [InlineData(1, 81, 0, "B")]
    [InlineData(1, 119, 0, "B")]
    [InlineData(1, 120, 0, "A")]
    [InlineData(3, 60, 0, "A")]
    [InlineData(3, 60, 10, "B")]
    [InlineData(3, 60, 20, "D")]
    public void RankRulesOfBothKindsOfStage(int stage, int score, int holesHit, string rank)
    {
        Game.Stage("stage_" + stage);
        // score1 is set to the score plus holes hit, and min_score1 and limit_min_score1 to the
        // holes hit. rank and timer_rank are set so the rank text is written after one frame. On
        // stage 1, 40 or less gives D, 41 to 80 C, 81 to 119 B and 120 A. On stage 3, a score of
        // 60 gives A with no holes hit, B with 10 and D with 20.
        Navigator.score1 = score + holesHit;
        Navigator.min_score1 = holesHit;
        Navigator.limit_min_score1 = holesHit;
        Navigator.rank = true;
        Navigator.timer_rank = 99;
        Game.Play("wait 1");
        Assert.Equal(rank, Game.Text("font_accomplished9"));
    }

    [Theory]
    [InlineData("stage_2", 1, "stage_2", 0)]
    [InlineData("stage_2", 2, "stage_1", -20)]
    [InlineData("stage_7", 4, "stage_6", -20)]
    [InlineData("stage_1", 4, "stage_1", 0)]
    public void FromTheThirdFailureContinueGoesBackAStageForTwentyPoints(string scene, int failedBefore, string next, int change)
    {
        Game.Stage(scene);
        Keeper.total_score = 100;
        Keeper.failed_number = failedBefore;
        // Die adds one failure, so failedBefore 1 makes the second and Continue reloads the same
        // stage for free. failedBefore 2 makes the third, which sends stage 2 back to stage 1 for
        // 20 points (100 to 80) and resets the count. stage_7 with four earlier failures goes back
        // to stage_6, while stage_1 has no earlier stage and reloads at no charge.
        Die();
        Game.Play("click yes_button_allstage");
        Assert.Equal(next, Game.Scene);
        Assert.Equal(100 + change, Keeper.total_score);
        if (change != 0) Assert.Equal(0, Keeper.failed_number);
    }
}
