/*
 * Checks the finer rules behind the job tests with the same Play helpers, seeded saves and
 * scripted input and messages. The assertions cover scene text, positions, saved values, and the
 * static counters PlayerController.isGod and GlobalVariable.GameState. isGod is read as a count of
 * active covers, and at 0 a hit ends the round or spends a life. Several tests set isGod directly
 * to hold off death while hazards cycle. Parked spots, y 30 for hazards and x -7 for balls, tell
 * which objects are on screen.
 */
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

// The rules the jobs rest on: lives and cover, hazards, the star sky, the menu, the shop and payments,
// settle, ads, sharing and the restore list. A pickup or hazard "shows where the player stands" as its
// spawner would at a random spot.
public class RuleTests : Play
{
    /// <summary>
    /// Every barrier that the star sky and a quit must park: the four spiders and the hourglass
    /// clone.
    /// </summary>
    string[] Barriers()
    {
        return Enumerable.Range(1, 4).Select(i => "spider" + i).Append("Hourglass(Clone)").ToArray();
    }

    [Fact]
    public void A_life_revives_with_blinking_and_five_seconds_of_cover_then_a_hit_kills()
    {
        LaunchReturning();
        StartRound();
        // Taking the life shows 1 and parks that pickup at (-6, 0, -1). A spider hit then spends
        // the life instead of ending the round.
        HitBy("immortals");
        Assert.Contains("text=\"1\"", Show("Canvas/rebirthNum"));
        Assert.Contains("(-6.00, 0.00, -1.00)", Show("immortals"));
        HitBy("spider1");
        Assert.Equal(1, PlayerController.isGod);
        // After 1.05 s she is back at the origin and blinking (alpha 0). When the five seconds of
        // cover end, the life count reads 0 and no alpha is shown, so the next hit kills.
        Do("wait 1.05");
        Assert.Equal(Vector3.zero, Pos("player"));
        Assert.Contains("alpha=0.00", Show("player"));
        Do("wait 5");
        Assert.Equal(0, PlayerController.isGod);
        Assert.Contains("text=\"0\"", Show("Canvas/rebirthNum"));
        Assert.DoesNotContain("alpha", Show("player"));
        HitBy("spider2");
        Assert.Equal(2, GlobalVariable.GameState);
    }

    [Fact]
    public void A_quit_during_a_revive_ends_it()
    {
        LaunchReturning();
        StartRound();
        // Quit while the death animation plays, then while she blinks; a round started within 5 s begins clean.
        foreach (string wait in new[] { "wait 0", "wait 1.05" })
        {
            HitBy("immortals");
            HitBy("spider1");
            // Two pause taps quit. After 2.05 s on the menu, a two-unit upward swipe starts a new
            // round, which must show no leftover cover, life or blinking; this is checked twice,
            // 0.1 s apart.
            Do(wait, "click pause", "click pause", "wait 2.05", "press 0 -1", "drag 0 1 0.3", "release", "wait 2.1");
            Assert.Equal(1, GlobalVariable.GameState);
            Do("wait 2");
            Assert.Equal(0, PlayerController.isGod);
            Assert.Contains("text=\"0\"", Show("Canvas/rebirthNum"));
            Assert.DoesNotContain("alpha", Show("player") + Do("wait 0.1", "show player"));
        }
        // Steering still works afterwards, so the interrupted revive has not left dragging
        // disabled.
        Do("press 0 -2", "drag 1 -2 0.5", "release");
        Assert.NotEqual(0, Pos("player").x);
    }

    [Fact]
    public void The_hourglass_costs_a_quarter_of_the_time_instead_of_the_round()
    {
        LaunchReturning();
        StartRound();
        // Four seconds in, the hourglass cuts the timer to three quarters and the round goes on.
        // For example, 4.00 becomes something between 3.00 and 3.05.
        Do("wait 4");
        float t = Timer();
        HitBy("Hourglass(Clone)");
        Assert.Equal(1, GlobalVariable.GameState);
        Assert.InRange(Timer(), t * 0.75f, t * 0.75f + 0.05f);
    }

    [Fact]
    public void Cover_adds_up_and_the_shelter_covers_only_while_she_is_inside()
    {
        LaunchReturning();
        StartRound();
        // Ten seconds in, the shelter is on screen. Inside it the count is 1, and the second
        // source raises it to 2, so each cover source adds one.
        Do("wait 10");
        Assert.True(Pos("ShelterCenter").y < GlobalVariable.win_y);
        HitBy("ShelterCenter");
        Assert.Equal(1, PlayerController.isGod);
        Do("wait 2");
        HitBy("LF");
        Assert.Equal(2, PlayerController.isGod);
        Assert.Contains("trigger=isShow", Show("laserFireEffect"));
        // When the shelter leaves three seconds later the count drops only to 1, and a spider hit
        // still leaves the round going.
        Do("wait 3");
        Assert.Contains("(0.00, 30.00, 0.00)", Show("ShelterCenter"));
        Assert.Equal(1, PlayerController.isGod);
        HitBy("spider1");
        Assert.Equal(1, GlobalVariable.GameState);
        // Taken again, the effect stays until the later cover ends.
        HitBy("LF");
        Do("wait 2");
        Assert.Equal(1, PlayerController.isGod);
        Assert.Contains("trigger=isShow", Show("laserFireEffect"));
        // After 3.1 s more both covers have ended: the count is 0, the effect is parked and reset,
        // and the next hit kills.
        Do("wait 3.1");
        Assert.Equal(0, PlayerController.isGod);
        Assert.Contains("(0.00, 30.00, 0.00) active trigger=reSet", Show("laserFireEffect"));
        HitBy("spider2");
        Assert.Equal(2, GlobalVariable.GameState);
    }

    [Fact]
    public void Hazards_keep_their_times_leave_by_their_events_and_a_full_screen_hit_kills()
    {
        LaunchReturning();
        StartRound();
        // Setting isGod to 100 keeps her alive through 20 s of hazards.
        PlayerController.isGod = 100;
        Do("wait 14");
        // A flash line showing isShow enables its collider on StartCollider, and one of the two
        // dotted lines is off the parked y 30.
        GameObject line = GameObject.FindGameObjectsWithTag("barrier").First(b => b.name == "flashLine(Clone)" && b.GetComponent<Animator>().lastTrigger == "isShow");
        line.SendMessage("StartCollider");
        Assert.True(line.GetComponent<BoxCollider2D>().enabled);
        Assert.Contains(new[] { "dottedLine1", "dottedLine2" }, d => Pos(d).y != 30);
        Do("wait 6");
        // Six seconds later exactly one attack has its parent at y 0. Each attack leaves by its
        // own event name, which parks the parent at y 30.
        GameObject attack = new[] { "magicGun", "spark", "truePalm", "mora" }.Select(Obj).Single(a => a.transform.parent.position.y == 0);
        Assert.Contains("trigger=isShow", Show(attack.name));
        Do("send " + attack.name + " " + (attack.name == "truePalm" ? "removePalm" : attack.name == "spark" ? "removefire" : "remove"));
        Assert.Equal(30, attack.transform.parent.position.y);
        // With cover cleared and the attack moved back onto the origin, its hit ends the round.
        PlayerController.isGod = 0;
        attack.transform.parent.position = Vector3.zero;
        HitBy(attack.name);
        Assert.Equal(2, GlobalVariable.GameState);
        Do("wait 0.02");
        // The death disables the line's collider and puts its animator in the empty state.
        Assert.False(line.GetComponent<BoxCollider2D>().enabled);
        Assert.Equal("empty", line.GetComponent<Animator>().state);
        // A line drawn in the second before the hit shows no more.
        Animator[] lines = GameObject.FindGameObjectsWithTag("barrier").Where(b => b.name == "flashLine(Clone)").Select(b => b.GetComponent<Animator>()).ToArray();
        foreach (Animator a in lines) a.SetTrigger("reSet");
        Do("wait 1");
        Assert.DoesNotContain(lines, a => a.lastTrigger == "isShow");
    }

    [Fact]
    public void Lines_hit_only_along_their_own_length()
    {
        LaunchReturning();
        StartRound();
        // Each line starts past the right edge, as initPos and lineInit place them, and turns along its path.
        GameObject dotted = Obj("dottedLine1"), flash = Engine.Find("flashLine(Clone)", true);
        dotted.transform.position = new Vector3(GlobalVariable.win_x + 5.4f, 0, 0);
        flash.transform.position = new Vector3(GlobalVariable.win_x + 0.1f, 0, 0);
        // dottedLine1 aims and turns through its own messages. The flash line gets its draw point,
        // turns and enables its collider.
        Do("send dottedLine1 targetPos", "send dottedLine1 changeAngle");
        flash.SendMessage("getDrawpoint");
        flash.SendMessage("changeAngle");
        flash.SendMessage("StartCollider");
        Vector3 along = Vector3.zero;
        foreach (GameObject line in new[] { dotted, flash })
        {
            // along is the line's unit direction from its z angle, (-sin a, cos a), and (along.y,
            // -along.x) lies one unit to its side. For example, at 90 degrees along is (-1, 0) and
            // the line sits one unit above her, which must not kill.
            double a = line.transform.localEulerAngles.z * System.Math.PI / 180;
            along = new Vector3(-(float)System.Math.Sin(a), (float)System.Math.Cos(a), 0);
            line.transform.position = Pos("player") + new Vector3(along.y, -along.x, 0);
            Assert.DoesNotContain("barrier kill", Do("wait 0.02"));
        }
        // Three units back along the flash line's own direction she lies on its length, and that
        // kills.
        flash.transform.position = Pos("player") - along * 3;
        Assert.Contains("barrier kill", Do("wait 0.02"));
    }

    [Fact]
    public void The_star_sky_stops_the_spawners_drops_balls_and_gives_the_round_back_after_ten_seconds()
    {
        LaunchReturning();
        StartRound();
        Do("wait 3.5");
        // The star sky puts getProp on the player, gives cover and parks every barrier at y 30.
        HitBy("SS");
        Assert.Equal(Pos("player"), Pos("getProp"));
        Assert.Equal(1, PlayerController.isGod);
        Assert.All(Barriers(), s => Assert.Equal(30, Pos(s).y));
        Do("wait 1");
        // A second later both balls have left the parked x -7. A star ball adds one star and jumps
        // above the top edge, and the empty ball taken under cover does not end the round.
        GameObject star = Engine.Find("starball(Clone)", true), nostar = Engine.Find("nostarball(Clone)", true);
        Assert.True(star.transform.position.x != -7 && nostar.transform.position.x != -7);
        HitBy("starball(Clone)");
        Assert.Contains("text=\"1\"", Show("Canvas/starNum"));
        Assert.True(star.transform.position.y > GlobalVariable.win_y);
        HitBy("nostarball(Clone)");
        Assert.Equal(1, GlobalVariable.GameState);
        // At ten seconds the cover ends and the star ball is parked at x -7 again. Three seconds
        // later, barriers spawn once more.
        Do("wait 9");
        Assert.Equal(0, PlayerController.isGod);
        Assert.Equal(-7, star.transform.position.x);
        Do("wait 3");
        Assert.Contains(Barriers(), s => Pos(s).y != 30);
    }

    [Fact]
    public void Quitting_in_the_star_sky_or_a_round_parks_everything_and_keeps_the_stars()
    {
        LaunchReturning("int StarBallNum 2");
        StartRound();
        Do("wait 3.5");
        // The first pickup makes the seeded 2 stars into 3. A quit during the star sky saves those
        // 3, turns skybg off and parks the star ball at x -7 and the HUD at x -15.
        HitBy("SB");
        HitBy("SS");
        Do("wait 1", "click pause", "click pause");
        Assert.False(Obj("skybg").activeSelf);
        Assert.Equal(-7, Engine.Find("starball(Clone)", true).transform.position.x);
        Assert.Contains("StarBallNum = 3", Saved());
        Assert.Contains("(-15.00, 0.00, 0.00)", Show("HUD"));

        // A quit in an ordinary round parks every barrier at y 30 and the player at (0, -30, 0).
        LaunchReturning();
        StartRound();
        Do("wait 3.5", "click pause", "click pause");
        Assert.All(Barriers(), s => Assert.Equal(30, Pos(s).y));
        Assert.Contains("(0.00, -30.00, 0.00)", Show("player"));
    }

    [Fact]
    public void A_drag_step_of_a_quarter_unit_or_more_is_dropped_and_a_new_touch_starts_afresh()
    {
        LaunchReturning();
        StartRound();
        // A 0.1-unit step moves her. The jump from 0.1 to 1.5, 1.4 units in one 0.01 s drag, is
        // dropped whole, while the next 0.1-unit step applies again.
        Do("press 0 -2", "drag 0.1 -2 0.05");
        float x = Pos("player").x;
        Do("drag 1.5 -2 0.01");
        Assert.Equal(x, Pos("player").x);
        Do("drag 1.6 -2 0.05", "release");
        Assert.True(Pos("player").x > x);
        x = Pos("player").x;
        // A new press at 1.7 does not jump her from the last drag point at 1.6, because only
        // movement after the press steers.
        Do("wait 0.1", "press 1.7 -2", "wait 0.1", "release");
        Assert.Equal(x, Pos("player").x);
    }

    [Fact]
    public void Only_a_long_enough_swipe_on_the_menu_in_place_starts_a_round()
    {
        LaunchReturning();
        // A one-unit swipe up, from y -1 to 0, is too short. A two-unit swipe with the shop open
        // does not start a round either.
        Do("wait 3", "press 0 -1", "drag 0 0 0.3", "release", "wait 2.1");
        Assert.Equal(0, GlobalVariable.GameState);
        Do("click shopBtn", "press 0 -1", "drag 0 1 0.3", "release", "wait 2.1");
        Assert.Equal(0, GlobalVariable.GameState);
    }

    [Fact]
    public void Skipping_the_story_from_the_menu_hides_its_panels_and_brings_the_music_back()
    {
        LaunchReturning();
        // The story button replays the story. Skip stops its music, brings back the menu music and
        // parks its panel at x 200.
        Assert.Contains("audio: story plays bgm1", Do("wait 3", "click animBtn"));
        Do("send \"black A\" hide");
        Assert.Contains("(0.00, 0.00, 0.00)", Show("start2"));
        string skip = Do("click skip");
        Assert.Contains("audio: story stops", skip);
        Assert.Contains("audio: bgm plays", skip);
        Assert.Contains("(200.00, 0.00, 0.00)", Show("start2"));
        Assert.Contains("(0.00, 0.00, 0.00)", Show("mainLayer"));
    }

    [Fact]
    public void Shop_charges_only_for_unowned_skins_and_keeps_the_stars_when_too_few()
    {
        LaunchReturning("int StarBallNum 40", "int Skin3 1");
        // Each ItemBG n is Skin n - 1. With 40 stars, ItemBG5 (Skin4) shakes the price and saves
        // nothing, the owned Skin3 is worn at no cost, and ItemBG1 wears Skin 0.
        Do("wait 3", "click shopBtn", "click ItemBG5", "click buyBtn");
        Assert.Contains("trigger=isShow", Show("priceNum"));
        Assert.DoesNotContain("Skin4", Saved());
        Do("click ItemBG4", "click buyBtn");
        Assert.Contains("sprite=skin3", Show("player"));
        Assert.Contains("StarBallNum = 40", Saved());
        Do("click confirmBtn", "click ItemBG1", "click buyBtn");
        Assert.Contains("Skin = 0", Saved());
    }

    [Fact]
    public void A_failed_payment_buys_nothing_and_a_later_confirmation_buys_no_old_item()
    {
        LaunchReturning();
        Do("wait 3", "click shopBtn", "click ItemBG10", "click buyBtn");
        // A pay callback sent to buyBtn as a message is refused. After the store reports 0, a
        // later 1 no longer buys Skin9.
        Assert.Contains("refused", Do("send buyBtn OnPayCallBack 1"));
        buy._instance.OnPayCallBack("0");
        buy._instance.OnPayCallBack("1");
        Assert.DoesNotContain("Skin9", Saved());
        Do("click ShopBackBtn", "click NoAd");
        // Likewise for No ads: after -1 nothing is saved, and removeAd sent as a message is
        // refused.
        buy._instance.OnPayCallBack("-1");
        Assert.Contains("refused", Do("send NoAd removeAd"));
        Assert.DoesNotContain("NoAd", Saved());
    }

    [Fact]
    public void Without_ads_bought_the_config_is_fetched_and_with_them_the_button_stays_away()
    {
        Assert.Contains("android: initGameConfig()", LaunchReturning());
        // The text after the last config request is the second launch's output. With NoAd 1
        // seeded, that launch fetches no config and the button stays 1000 units right, at x
        // 997.38.
        string launch = LaunchReturning("int NoAd 1").Split("android: initGameConfig()").Last();
        Assert.DoesNotContain("initGameConfig", launch);
        Do("wait 3");
        Assert.Equal(1000 - 2.62f, Pos("NoAd").x, 2);
    }

    [Fact]
    public void Ad_config_keeps_the_flag_on_an_unknown_value_and_ads_come_every_nth_death()
    {
        LaunchReturning();
        // An unknown canShowAd value keeps the earlier true. With two deaths per ad, the first
        // death requests no ad and the second requests one.
        Do("send AndroidCall OnInitCallback {\"canShowAd\":true,\"deadCountPopAd\":2}");
        Do("send AndroidCall OnInitCallback {\"canShowAd\":\"maybe\",\"deadCountPopAd\":2}");
        Assert.True(GlobalVariable.canShowAd);
        StartRound();
        Assert.DoesNotContain("showAds", HitBy("spider1") + Do("wait 1"));
        Do("click homeBtn");
        StartRound();
        Assert.Contains("android: showAds(0, 0)", HitBy("spider2") + Do("wait 1"));
    }

    [Fact]
    public void Settle_keeps_the_best_time_and_the_five_best_ranks()
    {
        // A round this short beats neither the seeded best of 50 nor the fifth rank, 5.00, so both
        // stay as saved.
        LaunchReturning("float bestTime 50", "string rank 9.00,8.00,7.00,6.00,5.00");
        StartRound();
        // A comma-decimal locale changes how times are shown, not the saved ranks.
        CultureInfo culture = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        HitBy("spider1");
        Do("wait 1");
        CultureInfo.CurrentCulture = culture;
        // The best shows with a German decimal comma as 50,0, while the saved values keep dots.
        Assert.Contains("text=\"50,0", Show("settleLayer/bestText"));
        string saved = Saved();
        Assert.Contains("bestTime = 50", saved);
        Assert.Contains("rank = 9.00,8.00,7.00,6.00,5.00", saved);
    }

    [Fact]
    public void Only_successful_shares_count_the_achievement_comes_once_and_settle_can_share()
    {
        LaunchReturning("int ShareTimes 3");
        // Callbacks 0 and -1 do not count, and 1 takes the seeded 3 to 4 without the achievement.
        // Among the six successes that follow, the fifth share sets the achievement exactly once.
        Do("send AndroidCall OnShareCallBack 0", "send AndroidCall OnShareCallBack -1", "send AndroidCall OnShareCallBack 1");
        Assert.DoesNotContain("setAchievement", Do());
        Assert.Contains("ShareTimes = 4", Saved());
        string shares = Do(Enumerable.Repeat("send AndroidCall OnShareCallBack 1", 6).ToArray());
        Assert.Single(shares.Split('\n'), l => l.Contains("setAchievement(4)"));

        StartRound();
        HitBy("spider1");
        // From settle, share lifts the settle layer to y 11.2, and the rank button asks Android
        // for the ranking.
        Do("wait 1", "click settleShareBtn", "wait 1");
        Assert.Equal(11.2f, Pos("settleLayer").y, 2);
        Assert.Contains("android: showRanking()", Do("click shareBackBtn", "wait 1", "click settleRankBtn"));
    }

    [Fact]
    public void The_restore_list_clears_store_skins_0_to_5_and_no_ads_and_ignores_other_codes()
    {
        LaunchReturning("int Skin6 1", "int Skin11 1", "int Skin5 1", "int NoAd 1");
        // Codes 0 and 5 reset Skin6 and Skin11, so code n maps to Skin n + 6. Code 6 is ignored,
        // which leaves NoAd and Skin5 untouched.
        Do("send IOSCall OnResumePurchaseCallBack 0_5_6");
        string saved = Saved();
        Assert.Contains("Skin6 = 0", saved);
        Assert.Contains("Skin11 = 0", saved);
        Assert.Contains("Skin5 = 1", saved);
        Assert.Contains("NoAd = 1", saved);
    }

    [Fact]
    public void In_Chinese_the_sound_switch_shows_on_and_the_shop_texts_are_Chinese()
    {
        LaunchReturning("int Language 0");
        Do("wait 3", "click settingBtn");
        // With Language 0, the sound switch shows the CN on sprite and the item name is the
        // Chinese one.
        Assert.Contains("sprite=audioOnCN", Show("audioSwitch"));
        Do("click SettingBackBtn", "click shopBtn", "click ItemBG2");
        Assert.Contains("text=\"玩具兔\"", Show("goodsNameText"));
    }
}
