/*
 * Stage mechanics tests cover the heads-up texts and timer, rider movement, item spawning and
 * scrolling, and grabbing and throwing. They also cover enemy strikes, healing and death, the
 * power-up icons, holes, running out of time and dying. Drop puts a copy of the stage's own spawn
 * prefab at the rider's height, so tests use real item objects without waiting for random spawns.
 * Alongside waits for the first enemy to come within its tow distance, and GrabAndThrow drives the
 * touch buttons with fixed frame gaps. Most tests start through Game.Stage, which switches item
 * spawning off; the start and spawning tests use Game.Load so spawning runs.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StageTests
{
    static bike_yao Rider
    {
        get { return Game.Script<bike_yao>(); }
    }

    static all_navigator Navigator
    {
        get { return Game.Script<all_navigator>(); }
    }

    // Puts a copy of the stage's own item prefab on the road at the rider.
    static GameObject Drop<T>(float x = 2.3f) where T : Component
    {
        // The prefab is looked up by the script type's name, so this works only for prefabs named
        // after their scripts.
        return Drop(typeof(T).Name, x);
    }

    static GameObject Drop(string name, float x = 2.3f)
    {
        // First throws when the spawner holds no prefab of that name. The default x of 2.3 is also
        // where the regrab test puts an item back within reach.
        GameObject prefab = Game.Script<item_spawn>().items.First(i => i.name == name);
        return Object.Instantiate(prefab, new Vector3(x, Rider.transform.position.y, 0), new Quaternion());
    }

    // Waits until lol rides alongside, behind the rider.
    static void Alongside()
    {
        enemy_ai lol = Game.Script<enemy_ai>();
        // Loops until lol's x reaches the rider's x less its tow distance, for at most 1000
        // frames. It asserts nothing, so a lol that never arrives fails the caller's later checks.
        for (int frames = 0; lol.transform.position.x < Rider.transform.position.x - lol.x_towdist && frames < 1000; frames++) Game.Play("wait 1");
    }

    static void GrabAndThrow()
    {
        // Grab is held for 3 frames, 5 frames pass, then throw is held for 20 frames, 28 frames in
        // all. The throw tests read their results right after this.
        Game.Play("send touch_button press_grab", "wait 3", "send touch_button unpress_grab", "wait 5",
            "send touch_button press_throw", "wait 20", "send touch_button unpress_throw");
    }

    [Fact]
    public void StageStartsWithTitleMusicHudHeartsAndScrollingBackground()
    {
        Game.Load("stage_1");
        Game.Play("wait 1");
        // The timer reads 3600 on the first frame and loses one each frame after that: 210 more
        // frames bring it to 3390.
        Assert.Equal("SCORE : 0", Game.Text("font_score"));
        Assert.Equal("/ TIMER : 3600", Game.Text("font_timer"));
        Assert.Equal("/ SHIELD : OFF", Game.Text("font_shield"));
        Assert.Equal("/ POLICE : OFF", Game.Text("font_police"));
        Assert.True(Game.Shown("bike_yao/yao_blood/heart3"));
        Assert.False(Game.Script<stage_sound>().sound.isPlaying);
        float rocket = Game.Script<rocket>().transform.position.y;
        Game.Play("wait 15");
        // The stage title blinks: its renderer is off 15 frames in and on again at 30. The stage
        // music has started by then, and the title is gone by frame 211.
        Assert.False(Game.Script<stage_blinking>().GetComponent<SpriteRenderer>().enabled);
        Game.Play("wait 15");
        Assert.True(Game.Script<stage_blinking>().GetComponent<SpriteRenderer>().enabled);
        Assert.True(Game.Script<stage_sound>().sound.isPlaying);
        Assert.NotEqual(rocket, Game.Script<rocket>().transform.position.y);
        Assert.True(Game.Script<bg_scroll>().GetComponent<Renderer>().material.mainTextureOffset.x > 0);
        Game.Play("wait 180");
        Assert.False(Game.Shown("stage_blinking"));
        Assert.Equal("/ TIMER : 3390", Game.Text("font_timer"));
        Game.Play("wait 1200");
        // The rocket's height changes early on. After 1200 more frames it ends between 0.4 below
        // and 0.01 above where it started.
        Assert.InRange(Game.Script<rocket>().transform.position.y, rocket - 0.4f, rocket + 0.01f);
    }

    [Fact]
    public void RiderMovesWithKeysAndTouchButtonsAndStopsAtTheRoadEdge()
    {
        Game.Stage("stage_1");
        float y = Rider.transform.position.y;
        Game.Play("hold W", "wait 10", "release W");
        // Holding W for 10 frames raises the rider 0.5, or 0.05 a frame. Holding S for 20 frames
        // then lowers it 1.0, ending 0.5 below the start. Both are compared to three decimals.
        Assert.Equal(y + 0.5f, Rider.transform.position.y, 3);
        Game.Play("hold S", "wait 20", "release S");
        Assert.Equal(y - 0.5f, Rider.transform.position.y, 3);
        // Sixty frames of down reach the road edge: get_coll2 is set, down is cleared, and ten
        // more frames leave y unchanged. Pressing up then moves the rider away and clears
        // get_coll2.
        Game.Play("send touch_button press_down", "wait 60");
        Assert.True(Rider.get_coll2);
        Assert.False(Rider.down);
        float edge = Rider.transform.position.y;
        Game.Play("wait 10");
        Assert.Equal(edge, Rider.transform.position.y);
        Game.Play("send touch_button unpress_down", "send touch_button press_up", "wait 5");
        Assert.True(Rider.transform.position.y > edge);
        Assert.False(Rider.get_coll2);
    }

    [Fact]
    public void ItemsScrollToTheDestroyerAndSpawnAtRoadHeight()
    {
        Game.Load("stage_1");
        // Loaded with Game.Load, so the spawner runs: within two frames an item or hole appears
        // just off the right at road height.
        Game.Play("wait 2");
        GameObject item = Engine.Objects.First(o => o.tag == "item" || o.tag == "hole");
        Assert.InRange(item.transform.position.y, -3.22f, -1.19f);
        Assert.InRange(item.transform.position.x, 10.5f, 11);
        // Once moved to x −8.5, the item is gone from the engine's objects within ten frames.
        item.transform.position = new Vector3(-8.5f, item.transform.position.y, 0);
        Game.Play("wait 10");
        Assert.DoesNotContain(item, Engine.Objects);
    }

    [Fact]
    public void ThrownItemHitsTheEnemyScoresAndTakesItsHealth()
    {
        Game.Stage("stage_1");
        Alongside();
        enemy_ai lol = Game.Script<enemy_ai>();
        GameObject item = Drop<item_control>();
        Game.Play("send touch_button press_grab", "wait 3", "send touch_button unpress_grab");
        // A grabbed item is held 1.3 above the rider.
        Assert.Equal(Rider.transform.position.y + 1.3f, item.transform.position.y, 3);
        Game.Play("send touch_button press_throw", "wait 20", "send touch_button unpress_throw");
        // A hit scores 10 in score2 and takes lol from 100 to 90. It swaps the health child from
        // health100 to health90 and shows the green ten. Sixty frames on, the health is still 90,
        // so one throw hits only once.
        Assert.Equal(10, Navigator.score2);
        Assert.Equal(90, lol.enemy_health);
        Assert.True(Game.Shown("enemy/health90"));
        Assert.False(Game.Shown("enemy/health100"));
        Assert.True(Game.Shown("enemy/green_ten"));
        Game.Play("wait 60");
        Assert.Equal(90, lol.enemy_health);
    }

    [Fact]
    public void GasExplodesOnTheEnemyForForty()
    {
        Game.Stage("stage_1");
        Alongside();
        Drop<item_controlgas>();
        GrabAndThrow();
        // Gas scores 40 and takes 40 health, leaving 60, and shows the explosion and the yellow
        // forty.
        Assert.Equal(40, Navigator.score2);
        Assert.True(Game.Shown("enemy/explotion"));
        Assert.True(Game.Shown("enemy/yellow_forty"));
        Assert.Equal(60, Game.Script<enemy_ai>().enemy_health);
    }

    [Fact]
    public void ClothSendsTheEnemyAwayForAWhileAndScoresTen()
    {
        Game.Stage("stage_1");
        Alongside();
        enemy_ai lol = Game.Script<enemy_ai>();
        Drop<item_controlcloth>();
        GrabAndThrow();
        // Cloth deals no damage and scores 10. Within 120 frames lol is sent more than 6 behind
        // the rider, and 50 frames later it is no longer held back.
        Assert.True(lol.get_cloth);
        Assert.Equal(10, Navigator.score2);
        int frames = 0;
        while (!lol.back_clothstay && frames++ < 120) Game.Play("wait 1");
        Assert.True(lol.transform.position.x < Rider.transform.position.x - 6);
        Game.Play("wait 50");
        Assert.False(lol.back_clothstay);
        Assert.Equal(100, lol.enemy_health);
    }

    // The item falls to the road; brought back to the rider, it is grabbed again and rises before it falls.
    [Theory]
    [InlineData("item_control")]
    [InlineData("item_controlgas")]
    [InlineData("item_controlcloth")]
    public void ThrowThatFallsToTheRoadCostsTenAndARegrabbedItemArcsUpAgain(string name)
    {
        Game.Stage("stage_1");
        GameObject item = Drop(name);
        // With no Alongside call the throw misses and the item falls: min_score4 becomes 10 and
        // the score text reads 0 − 10 = −10. The item is then moved back to the rider and grabbed
        // again. Its highest y over 20 frames of throw must clear the held y by more than 0.3.
        GrabAndThrow();
        Game.Play("wait 60");
        Assert.Equal(10, Navigator.min_score4);
        Assert.Equal("SCORE : -10", Game.Text("font_score"));
        item.transform.position = new Vector3(2.3f, Rider.transform.position.y, 0);
        Game.Play("send touch_button press_grab", "wait 3", "send touch_button unpress_grab", "wait 5");
        float held = item.transform.position.y, top = held;
        Game.Play("send touch_button press_throw");
        for (int frames = 0; frames < 20; frames++)
        {
            Game.Play("wait 1");
            top = System.Math.Max(top, item.transform.position.y);
        }
        Assert.True(top > held + 0.3f);
    }

    [Fact]
    public void EnemyAlongsideStrikesTwiceThenFallsBack()
    {
        Game.Stage("stage_1");
        enemy_ai lol = Game.Script<enemy_ai>();
        Alongside();
        int frames = 0;
        while (Rider.yao_health == 30 && frames++ < 120) Game.Play("wait 1");
        Assert.Equal(20, Rider.yao_health);
        Assert.Equal(10, Navigator.min_score3);
        Game.Play("wait 1");
        Assert.True(Game.Shown("bike_yao/yao_blood/heart2"));
        while (Rider.yao_health == 20 && frames++ < 200) Game.Play("wait 1");
        Assert.Equal(10, Rider.yao_health);
        float x = lol.transform.position.x;
        Game.Play("wait 1");
        // After the second strike lol falls back: transdown is set a frame later, and 15 frames on
        // lol has moved more than 0.5 to the left.
        Assert.True(lol.transdown);
        Game.Play("wait 15");
        Assert.True(lol.transform.position.x < x - 0.5f);
    }

    [Fact]
    public void EnemyHitTwiceRetreatsAndHealsTwenty()
    {
        Game.Stage("stage_1");
        Alongside();
        enemy_ai lol = Game.Script<enemy_ai>();
        Drop<item_control>();
        GrabAndThrow();
        // The 60-frame gap lets the first item finish before the second is dropped. Two hits take
        // lol to 80. Once add_health is set, within 300 frames, healing restores it to 100 within
        // 120 frames and clears the flag.
        Game.Play("wait 60");
        Drop<item_control>();
        GrabAndThrow();
        Assert.Equal(80, lol.enemy_health);
        int frames = 0;
        while (!lol.add_health && frames++ < 300) Game.Play("wait 1");
        Assert.True(lol.add_health);
        Game.Play("wait 120");
        Assert.Equal(100, lol.enemy_health);
        Assert.False(lol.add_health);
    }

    [Fact]
    public void EnemyAtNoHealthDiesLosesItsCollidersAndItsTargetSoundAndCounts()
    {
        Game.Stage("stage_1");
        Alongside();
        enemy_ai lol = Game.Script<enemy_ai>();
        // At zero health lol is counted once, loses coll2_lol and shows health0. The aim's target
        // sound never plays over the next 60 frames, and the script and its collider end up
        // disabled.
        lol.enemy_health = 0;
        Game.Play("wait 1");
        Assert.Equal(1, Navigator.enemy_die);
        Assert.False(Game.Shown("enemy/coll2_lol"));
        Assert.True(Game.Shown("enemy/health0"));
        for (int frames = 0; frames < 60; frames++)
        {
            Game.Play("wait 1");
            Assert.False(Game.Script<aim>().target_sound.isPlaying);
        }
        Assert.False(lol.enabled);
        Assert.False(lol.GetComponent<BoxCollider2D>().enabled);
        Assert.Equal(1, Navigator.enemy_die);
    }

    [Fact]
    public void EnemyThatDiesWhileHealingStaysDead()
    {
        Game.Stage("stage_1");
        enemy_ai lol = Game.Script<enemy_ai>();
        enemy_ai2 gusta = Game.Script<enemy_ai2>();
        enemy_ai3 troll = Game.Script<enemy_ai3>();
        // Healing flags and a running heal timer are set together with zero health. After 60
        // frames all three enemies are still at zero, disabled and each counted once.
        lol.add_health = gusta.add_health = troll.add_health = true;
        lol.timeraddhealth = gusta.timeraddhealth = troll.timeraddhealth = 100;
        lol.enemy_health = gusta.enemy_health = troll.enemy_health = 0;
        Game.Play("wait 60");
        Assert.Equal(new[] { 0, 0, 0 }, new[] { lol.enemy_health, gusta.enemy_health, troll.enemy_health });
        Assert.False(lol.enabled || gusta.enabled || troll.enabled);
        Assert.Equal(3, Navigator.enemy_die);
    }

    [Fact]
    public void TrollThrowsAGrenadeThatCostsTheRiderTen()
    {
        Game.Stage("stage_1");
        enemy_ai_troll troll = Game.Script<enemy_ai_troll>();
        // The test sets trans_trolll and places the troll at (−2.5, −2.45). Within 200 frames the
        // grenade takes 10 health, trans_troll2 becomes 1 and an active granade_explotion object
        // exists.
        troll.trans_trolll = 2;
        troll.transform.position = new Vector3(-2.5f, -2.45f, 0);
        int frames = 0;
        while (Rider.yao_health == 30 && frames++ < 200) Game.Play("wait 1");
        Assert.Equal(20, Rider.yao_health);
        Assert.Equal(1, troll.trans_troll2);
        Assert.Contains(Engine.Objects, o => o.name == "granade_explotion" && o.activeInHierarchy);
    }

    [Fact]
    public void FirstAidHealsTenBelowFullHealth()
    {
        Game.Stage("stage_1");
        Rider.yao_health = 10;
        Drop<first_aid>();
        // Grab is held for two frames and one more frame is waited; first aid lifts the health
        // from 10 to 20 and shows its particles.
        Game.Play("send touch_button press_grab", "wait 2", "send touch_button unpress_grab", "wait 1");
        Assert.Equal(20, Rider.yao_health);
        Assert.True(Game.Shown("bike_yao/particle_firstaid"));
    }

    [Fact]
    public void ShieldIconTurnsTheShieldOnForFourHundredFrames()
    {
        Game.Stage("stage_1");
        Drop<shield_icon>();
        Game.Play("send touch_button press_grab", "wait 2", "send touch_button unpress_grab", "wait 1");
        // The shield text reads ON by the end of the grab and stays ON through 398 more frames.
        // The next frame turns both the text and the shield child off.
        Assert.Equal("/ SHIELD : ON", Game.Text("font_shield"));
        Assert.True(Game.Shown("bike_yao/shield"));
        Game.Play("wait 398");
        Assert.Equal("/ SHIELD : ON", Game.Text("font_shield"));
        Game.Play("wait 1");
        Assert.Equal("/ SHIELD : OFF", Game.Text("font_shield"));
        Assert.False(Game.Shown("bike_yao/shield"));
    }

    [Fact]
    public void PoliceIconBringsThePoliceSendsTheEnemiesOffAndStopsTheTimer()
    {
        Game.Stage("stage_1");
        Alongside();
        Drop<police_icon>();
        Game.Play("send touch_button press_grab", "wait 2", "send touch_button unpress_grab", "wait 1");
        Assert.Equal("/ POLICE : ON", Game.Text("font_police"));
        // Police sends lol back, starts the police moving and freezes the timer. start_value is
        // unchanged after 60 frames while lol moves left and the police moves right. Six hundred
        // frames after pickup the police is off and the timer has run again.
        Assert.True(Game.Script<enemy_ai>().back_fear);
        Assert.True(Game.Script<police>().transition);
        float enemy = Game.Script<enemy_ai>().transform.position.x, police = Game.Script<police>().transform.position.x;
        int timer = Navigator.start_value;
        Game.Play("wait 60");
        Assert.Equal(timer, Navigator.start_value);
        Assert.True(Game.Script<enemy_ai>().transform.position.x < enemy);
        Assert.True(Game.Script<police>().transform.position.x > police);
        Game.Play("wait 540");
        Assert.Equal("/ POLICE : OFF", Game.Text("font_police"));
        Assert.True(Navigator.start_value < timer);
    }

    [Fact]
    public void TimerIconAddsTime()
    {
        Game.Stage("stage_1");
        Navigator.start_value = 1000;
        Drop<timer_icon>();
        Game.Play("send touch_button press_grab", "wait 3");
        // 1597 agrees with 600 added and one tick taken for each of the three frames (1000 + 600 −
        // 3). addtime is set as well.
        Assert.Equal(1597, Navigator.start_value);
        Assert.True(Navigator.addtime);
    }

    [Fact]
    public void HoleCostsAHeartAndTenWithRedScreenAndCaution()
    {
        Game.Stage("stage_1");
        // Dropped at 3.5, the hole reaches the rider on its own. The loop stops on the frame the
        // health drops, capped at 60 frames.
        Drop<hole>(3.5f);
        int frames = 0;
        while (Rider.yao_health == 30 && frames++ < 60) Game.Play("wait 1");
        Game.Play("wait 1");
        // One hole costs 10 health and 10 in min_score1 and shows the red screen and the caution.
        // Forty frames on, the red screen is gone and the alarm plays. The charge has not
        // repeated, and no pass is credited to score1.
        Assert.Equal(20, Rider.yao_health);
        Assert.Equal(10, Navigator.min_score1);
        Assert.True(Game.Shown("bike_yao/red_screen"));
        Assert.True(Game.Shown("bike_yao/cautionhole"));
        Game.Play("wait 40");
        Assert.True(Game.Script<blinking_caution>().alarm_sound.isPlaying);
        Assert.False(Game.Shown("bike_yao/red_screen"));
        Assert.Equal(10, Navigator.min_score1);
        Assert.Equal(0, Navigator.score1);
    }

    [Fact]
    public void PassingAHoleScoresTen()
    {
        Game.Stage("stage_1");
        // Placed 1.5 above the rider's height, the hole passes without contact: the health stays
        // 30, and score1 and the score text gain 10.
        Drop<hole>(3.5f).transform.position = new Vector3(3.5f, Rider.transform.position.y + 1.5f, 0);
        Game.Play("wait 60");
        Assert.Equal(30, Rider.yao_health);
        Assert.Equal(10, Navigator.score1);
        Assert.Equal("SCORE : 10", Game.Text("font_score"));
    }

    [Fact]
    public void CautionFlashesFromSixHundredAndTimesUpAtZero()
    {
        Game.Stage("stage_1");
        // At 600 the timer caution shows within 12 frames. From 1, two frames reach 0: timesup is
        // set and the rider's health drops to 0. The times-up sign and the Continue panel show,
        // and the sign is gone ten frames later.
        Navigator.start_value = 600;
        Game.Play("wait 12");
        Assert.True(Game.Shown("all_navigator/caution_timer"));
        Navigator.start_value = 1;
        Game.Play("wait 2");
        Assert.Equal("/ TIMER : 0", Game.Text("font_timer"));
        Assert.True(Navigator.timesup);
        Assert.Equal(0, Rider.yao_health);
        Assert.True(Game.Shown("all_navigator/timesup_sign"));
        Assert.True(Game.Shown("all_navigator/continue_button/yes_button_allstage"));
        Game.Play("wait 10");
        Assert.False(Game.Shown("all_navigator/timesup_sign"));
    }

    [Fact]
    public void RiderAtNoHealthDiesOnceAndTheContinuePanelShows()
    {
        Game.Stage("stage_1");
        int failed = Game.Script<score_sistem>().failed_number;
        Rider.yao_health = 0;
        // Death plays the die sound, adds one failure, shows the game-over sign and the No button,
        // and hides the touch controls. Thirty more frames add no second failure.
        Game.Play("wait 2");
        Assert.True(Rider.die_sound.isPlaying);
        Assert.Equal(failed + 1, Game.Script<score_sistem>().failed_number);
        Assert.True(Game.Shown("all_navigator/gameover_sign"));
        Assert.True(Game.Shown("all_navigator/continue_button/no_button"));
        Assert.False(Game.Shown("canvas2/tc_button"));
        Assert.False(Game.Shown("touch_button"));
        Game.Play("wait 30");
        Assert.Equal(failed + 1, Game.Script<score_sistem>().failed_number);
    }

    [Fact]
    public void ShieldAndPoliceBlockStrikesAndHoles()
    {
        foreach (string power in new[] { "shieldon", "policeon" })
        {
            Game.Stage("stage_1");
            // Each pass reloads stage 1 and sets shieldon or policeon by reflection. It then sends
            // enemy_strike straight to the enemy event object and drops a hole at 2.6. Five frames
            // later the health is still 30, and neither min_score1 nor min_score3 has grown.
            typeof(bike_yao).GetField(power).SetValue(Rider, true);
            Game.Script<enemy_event>().gameObject.SendMessage("enemy_strike");
            Drop<hole>(2.6f);
            Game.Play("wait 5");
            Assert.Equal(30, Rider.yao_health);
            Assert.Equal(0, Navigator.min_score1 + Navigator.min_score3);
        }
    }

    [Fact]
    public void HealthIsCappedAtMaxHealth()
    {
        Game.Stage("stage_1");
        // Health above 30 is cut back to 30 within a frame. First aid grabbed at full health adds
        // nothing and leaves min_score2 at 0.
        Rider.yao_health = 40;
        Game.Play("wait 1");
        Assert.Equal(30, Rider.yao_health);
        Drop<first_aid>();
        Game.Play("send touch_button press_grab", "wait 3");
        Assert.Equal(30, Rider.yao_health);
        Assert.Equal(0, Navigator.min_score2);
    }
}
