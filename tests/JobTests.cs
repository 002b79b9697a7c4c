/*
 * Drives the game end to end through the Play base class. Each test starts with Launch, or
 * LaunchReturning with seeded saved values, then feeds the scene scripted input and engine
 * messages through Do. It then checks the scene text from Show, object positions, saved
 * preferences and static state. The tests read GlobalVariable.GameState as 0 on the menu, 1 in a
 * round, 2 after death and 3 while paused. Objects at y 30 or -30, or at far-off x values, count
 * as parked off screen.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// One short test a job, through the start's scene as a player would play it.
public class JobTests : Play
{
    [Fact]
    public void Launch_fits_the_camera_shows_loading_then_the_language_choice_or_the_menu()
    {
        Launch();
        // The camera fit leaves win_x at 3.2 and win_y at 6.4 / 1.125, about 5.689. Later tests
        // measure the screen edges from these two values.
        Assert.Equal(3.2f, GlobalVariable.win_x, 3);
        Assert.Equal(6.4f / 1.125f, GlobalVariable.win_y, 3);
        // On a first launch the loading layer sits at x 0, then has moved to x -30 three seconds
        // later, when the language choice appears at the origin.
        Assert.Contains("(0.00, 0.00, -4.00)", Show("loadingLayer"));
        Do("wait 3");
        Assert.Contains("(-30.00, 0.00, -4.00)", Show("loadingLayer"));
        Assert.Contains("(0.00, 0.00, 0.00)", Show("chooseLanguageLayer"));

        // A returning launch skips the language choice. The Android init reply enables ads at one
        // per three deaths, and an ad request goes out with the menu.
        LaunchReturning();
        string ad = Do("send AndroidCall OnInitCallback {\"canShowAd\":true,\"deadCountPopAd\":3}", "wait 3");
        Assert.Contains("android: showAds(0, 0)", ad);
        Assert.Contains("(0.00, 0.00, 0.00)", Show("mainLayer"));
    }

    [Fact]
    public void First_launch_chooses_a_language_and_plays_the_story_to_the_menu()
    {
        Launch();
        // Choosing CH starts the story music and saves Language 0 and the first-play flag, then
        // the first story panel shows.
        string story = Do("wait 3", "click CH", "wait 0.8");
        Assert.Contains("audio: story plays bgm1", story);
        Assert.Contains("audio: story plays bgm2", story);
        Assert.Contains("Language = 0", Saved());
        Assert.Contains("isFirstPlay = 1", Saved());
        Assert.Contains("(0.00, 0.00, 0.00) active trigger=isShow", Show("\"black A\""));
        Do("send \"black A\" hide");
        // Each panel must be showing before the test hides it, so the story runs through all six
        // in order before loading leads to the menu.
        foreach (string panel in new[] { "start2", "start3", "start4", "start5", "start6", "start7" })
        {
            Assert.Contains("(0.00, 0.00, 0.00) active trigger=isShow", Show(panel));
            Do("send " + panel + " hide");
        }
        Assert.Contains("(0.00, 0.00, -4.00)", Show("loadingLayer"));
        Do("wait 3");
        Assert.Contains("(0.00, 0.00, 0.00)", Show("mainLayer"));
        Assert.Contains("(0.00, 0.00, 0.00)", Show("player"));
    }

    [Fact]
    public void A_swipe_on_the_menu_starts_a_round()
    {
        LaunchReturning();
        // With win_y near 5.689, the menu button ends up below -6.089 and the title above 9.289.
        string start = StartRound();
        Assert.Contains("gamestart", start);
        Assert.Contains("audio: bgm plays main", start);
        Assert.Equal(1, GlobalVariable.GameState);
        Assert.True(Pos("button").y <= -GlobalVariable.win_y - 0.4f);
        Assert.True(Pos("title").y >= GlobalVariable.win_y + 3.6f);
        Assert.Contains("alpha=0.00", Show("startTitle"));
        // The round timer follows game time: one second of waiting adds 1, within two decimals. By
        // three seconds in, at least one of the four spiders has been shown.
        float t = Timer();
        Do("wait 1");
        Assert.Equal(t + 1, Timer(), 2);
        Do("wait 2");
        Assert.Contains("trigger=isShow", string.Concat(Enumerable.Range(1, 4).Select(i => Show("spider" + i))));
    }

    [Fact]
    public void Dragging_steers_the_player_inside_the_screen()
    {
        LaunchReturning();
        StartRound();
        // A one-unit drag moves the player 1.45 to 1.5 units. Dragging on to x 4 stops her at
        // win_x - 0.3, that is 2.9.
        Do("press 0 -2", "drag 1 -2 0.5");
        Assert.InRange(Pos("player").x, 1.45f, 1.5f);
        Do("drag 4 -2 0.5", "release");
        Assert.Equal(GlobalVariable.win_x - 0.3f, Pos("player").x, 2);
        // A further rightward drag from another spot cannot push her past that same limit.
        Do("press -3 -5.5", "drag -2.5 -5.5 0.2", "release");
        Assert.Equal(GlobalVariable.win_x - 0.3f, Pos("player").x, 2);
    }

    [Fact]
    public void A_barrier_appears_and_leaves_and_a_hit_kills()
    {
        LaunchReturning();
        StartRound();
        Do("wait 3");
        // The first spider not parked at y 30 is the live one. Sending it remove parks it again
        // with its animator reset.
        GameObject spider = Enumerable.Range(1, 4).Select(i => Obj("spider" + i)).First(s => s.transform.position.y != 30);
        Do("send " + spider.name + " remove");
        Assert.Contains("(0.00, 30.00, 0.00) active trigger=reSet", Show(spider.name));
        Do("wait 3");
        spider = Enumerable.Range(1, 4).Select(i => Obj("spider" + i)).First(s => s.transform.position.y != 30);
        // Dragging onto a live spider kills her: state 2, the player parked at y -30, and the
        // camera moved off (0, 0, -10).
        string hit = DragPlayerTo(spider.transform.position.x, spider.transform.position.y);
        Assert.Contains("barrier kill", hit);
        Assert.Equal(2, GlobalVariable.GameState);
        Assert.Contains("(0.00, -30.00, 0.00)", Show("player"));
        Assert.NotEqual(new Vector3(0, 0, -10), Pos("Main Camera"));
    }

    [Fact]
    public void Death_shows_the_settle_screen_and_home_returns_to_the_menu()
    {
        LaunchReturning();
        StartRound();
        Do("wait 1");
        string death = HitBy("spider1");
        // The time is read right after the hit and formatted with F, as the settle texts show it.
        // With nothing seeded, the best and the only saved rank both equal this round's time.
        string time = Timer().ToString("F");
        death += Do("wait 1");
        Assert.Contains("android: sendScore(", death);
        Assert.Contains("(0.00, 0.00, 0.00)", Show("settleLayer"));
        Assert.Contains("text=\"" + time + "s\"", Show("settleLayer/timeText"));
        Assert.Contains("text=\"" + time + "s\"", Show("settleLayer/bestText"));
        Assert.Contains("text=\"0\"", Show("settleLayer/starText"));
        Assert.Contains("rank = " + time, Saved());
        Assert.Contains("active", Show("tombstone"));

        // Home parks the settle layer at (-15, -15, 0), restarts the menu music and returns the
        // player to the origin. From there a new round starts again.
        string home = Do("click homeBtn", "wait 2");
        Assert.Contains("(-15.00, -15.00, 0.00)", Show("settleLayer"));
        Assert.Contains("audio: bgm plays startMusic", home);
        Assert.Contains("(0.00, 0.00, 0.00)", Show("mainLayer"));
        Assert.Contains("(0.00, 0.00, 0.00)", Show("player"));
        StartRound();
        Assert.Equal(1, GlobalVariable.GameState);
    }

    [Fact]
    public void Pickups_give_stars_lives_and_skills()
    {
        // The drags reach pickups placed for this run. The one at (-0.75, -0.85) adds a life, and
        // the one at (0, 1.25) gives cover (isGod 1).
        LaunchReturning("int Skin 11", "int StarBallNum 5");
        StartRound();
        DragPlayerTo(-0.75f, -0.85f);
        Assert.Contains("text=\"1\"", Show("Canvas/rebirthNum"));
        Assert.Contains("sprite=prop0", Show("getProp"));
        DragPlayerTo(0, 1.25f);
        Assert.Contains("trigger=isShow", Show("godShelterEffect"));
        Assert.Equal(1, PlayerController.isGod);
        // The object moved to (-2, 3) raises the star count from the seeded 5 to 6 once the player
        // is dragged onto it.
        Obj("SB").transform.position = new Vector3(-2, 3, -1);
        DragPlayerTo(-2, 3);
        Assert.Contains("text=\"6\"", Show("Canvas/starNum"));
        // Under cover, a hit leaves the round going. Six seconds later the cover is gone, so the
        // next hit spends the life: the player is parked at (30, 100, 0), then one second later
        // the round resumes with her where she was hit.
        HitBy("spider1");
        Assert.Equal(1, GlobalVariable.GameState);
        Do("wait 6");
        Assert.Equal(0, PlayerController.isGod);
        Vector3 at = Pos("player");
        HitBy("spider2");
        Assert.Contains("(30.00, 100.00, 0.00)", Show("player"));
        Do("wait 1");
        Assert.Equal(1, GlobalVariable.GameState);
        Assert.Equal(at, Pos("player"));
    }

    [Fact]
    public void The_worn_skin_sets_the_start_time_and_places_bonus_pickups()
    {
        // Skin 8 makes the timer text start at 28. and places three objects at x -1.25, 1.25 and
        // -6.
        LaunchReturning("int Skin 8");
        StartRound();
        Assert.Contains("sprite=skin8", Show("player"));
        Assert.Contains("text=\"28.", Show("countTime"));
        Assert.Contains("(-1.25, 0.00, -1.00)", Show("GS"));
        Assert.Contains("(1.25, 0.00, -1.00)", Show("immortals"));
        Assert.Contains("(-6.00, 0.00, -1.00)", Show("OW"));
    }

    [Fact]
    public void Pause_freezes_the_round_resume_goes_on_and_a_second_tap_quits()
    {
        LaunchReturning();
        StartRound();
        // One pause tap sets state 3, freezes the timer text and puts the pause layer at z -2.
        // Resume returns to state 1 and the timer moves again.
        Do("click pause");
        Assert.Equal(3, GlobalVariable.GameState);
        string frozen = Show("countTime");
        Do("wait 2");
        Assert.Equal(frozen, Show("countTime"));
        Assert.Contains("(0.00, 0.00, -2.00)", Show("pauseLayer"));
        Do("click resume", "wait 1");
        Assert.Equal(1, GlobalVariable.GameState);
        Assert.NotEqual(frozen, Show("countTime"));
        // Two taps in a row quit to state 0. Two seconds later the menu and player are back at the
        // origin, and the HUD is parked at x -15.
        Do("click pause", "click pause");
        Assert.Equal(0, GlobalVariable.GameState);
        Do("wait 2");
        Assert.Contains("(0.00, 0.00, 0.00)", Show("mainLayer"));
        Assert.Contains("(0.00, 0.00, 0.00)", Show("player"));
        Assert.Contains("(-15.00, 0.00, 0.00)", Show("HUD"));
    }

    [Fact]
    public void Settings_save_sensitivity_and_sound_switch_language_show_the_team_and_addresses()
    {
        LaunchReturning();
        Do("wait 3", "click settingBtn");
        Assert.Contains("(0.00, 0.00, 0.00)", Show("setting"));
        // The slider value goes straight to PlayerController.sensitivity and is saved as 2.5.
        Do("slide Slider 2.5");
        Assert.Equal(2.5f, Obj("player").GetComponent<PlayerController>().sensitivity);
        // Turning the sound off stops the music and saves audio = 1. The language switch then
        // swaps the off sprite from EN to CN and saves Language = 0.
        Assert.Contains("audio: bgm stops", Do("click audioSwitch"));
        Assert.Contains("sprite=audioOffEN", Show("audioSwitch"));
        Do("click languageSwitch");
        Assert.Contains("sprite=audioOffCN", Show("audioSwitch"));
        string saved = Saved();
        Assert.Contains("sensitivity = 2.5", saved);
        Assert.Contains("audio = 1", saved);
        Assert.Contains("Language = 0", saved);
        // The team layer opens and its back button returns to settings. The two link buttons open
        // the privacy and contact pages, and back parks settings at (20, 20, 0).
        Do("click teamBtn");
        Assert.Contains("(0.00, 0.00, 0.00)", Show("teamLayer"));
        Do("click TeamBackBtn");
        Assert.Contains("(0.00, 0.00, 0.00)", Show("setting"));
        Assert.Contains("open url: http://www.studio.example/privacy.html", Do("click Privacy"));
        Assert.Contains("open url: http://www.studio.example/contact.html", Do("click Servive"));
        Do("click SettingBackBtn");
        Assert.Contains("(20.00, 20.00, 0.00)", Show("setting"));
        Assert.Contains("(0.00, 0.00, 0.00)", Show("mainLayer"));
    }

    [Fact]
    public void Shop_sells_skins_for_stars_and_through_the_store_and_shows_items()
    {
        LaunchReturning("int StarBallNum 70");
        Do("wait 3", "click shopBtn");
        // Confirm hits nothing while no popup is up. Bow (ItemBG3) takes the seeded 70 stars down
        // to 10, so it costs 60; it is worn at once and shows its popup.
        Assert.Contains("text=\"70\"", Show("starCount"));
        Assert.Contains("nothing was hit", Do("click confirmBtn"));
        Do("click ItemBG3");
        Assert.Contains("text=\"Bow\"", Show("goodsNameText"));
        Do("click buyBtn");
        Assert.Contains("text=\"10\"", Show("starCount"));
        Assert.Contains("sprite=skin2", Show("player"));
        Assert.Contains("(0.00, 0.00, 0.00) active trigger=isShow", Show("thing2"));
        Do("click confirmBtn");
        // With 10 stars, ItemBG4 brings up the star shop. ItemBG7 goes to the store and stays
        // unpaid until the callback reports 1. That callback wears skin 6 and adds 200 stars, 10 +
        // 200 = 210.
        Do("click ItemBG4", "click buyBtn");
        Assert.Contains("trigger=isShow", Show("starShop"));
        Do("click ItemBG7");
        Assert.Contains("android: pay(1, 0, 0, 2) -> unpaid", Do("click buyBtn"));
        buy._instance.OnPayCallBack("1");
        Assert.Contains("sprite=skin6", Show("player"));
        Assert.Contains("text=\"210\"", Show("starCount"));
        string saved = Saved();
        Assert.Contains("StarBallNum = 210", saved);
        Assert.Contains("Skin = 6", saved);
        Assert.Contains("Skin2 = 1", saved);
        Assert.Contains("Skin6 = 1", saved);
        // On page two, ItemBG15 shows propPicture0 and its popup. Back is refused while the popup
        // is up and works after confirm.
        Do("click confirmBtn", "click pageBtn2", "click ItemBG15", "click buyBtn");
        Assert.Contains("sprite=propPicture0", Show("spr"));
        Assert.Contains("trigger=isShow", Show("thing12"));
        Assert.Contains("nothing was hit", Do("click ShopBackBtn"));
        Do("click confirmBtn", "click ShopBackBtn");
        Assert.Contains("(0.00, 0.00, 0.00)", Show("mainLayer"));
    }

    [Fact]
    public void Ranking_lists_the_best_times_first()
    {
        // The seeded rank string is listed in its saved order, each entry numbered and given an s
        // suffix.
        LaunchReturning("string rank 20.50,9.25");
        Do("wait 3", "click rankingList");
        Assert.Contains("(0.00, 0.00, 0.00)", Show("rankingLayer"));
        Assert.Contains("text=\"1. 20.50s\"", Show("rank1"));
        Assert.Contains("text=\"2. 9.25s\"", Show("rank2"));
        Do("click back");
        Assert.Contains("(0.00, 0.00, 0.00)", Show("mainLayer"));
    }

    [Fact]
    public void Share_slides_in_sends_to_a_network_and_the_fifth_share_sets_the_achievement()
    {
        LaunchReturning();
        // Share slides the share layer up from below and lifts the menu to y 11.2. The Twitter
        // button asks Android to share with (2, 2).
        Do("wait 3", "click shareBtn", "wait 1");
        Assert.True(Pos("shareLayer").y > -2);
        Assert.Equal(11.2f, Pos("mainLayer").y, 2);
        Assert.Contains("android: shareTo(2, 2)", Do("click twitter"));
        // Five successful share callbacks set achievement 4, saved as the fifth flag of the
        // Achievement list. Closing share brings the menu back to y 0.
        string shares = Do(Enumerable.Repeat("send AndroidCall OnShareCallBack 1", 5).ToArray());
        Assert.Contains("android: setAchievement(4)", shares);
        Assert.Contains("Achievement = 0,0,0,0,1", Saved());
        Do("click shareBackBtn", "wait 1");
        Assert.Equal(0, Pos("mainLayer").y, 2);
    }

    [Fact]
    public void Achievements_button_opens_the_achievements()
    {
        LaunchReturning();
        Assert.Contains("android: showAchievement(2)", Do("wait 3", "click achievementBtn"));
    }

    [Fact]
    public void No_ads_asks_the_store_a_confirmed_payment_removes_ads_and_restore_resets_it()
    {
        LaunchReturning();
        Do("wait 3");
        // No ads asks the store to pay with (1, 7, 0, 2), and nothing is saved until the callback
        // reports 1. After that, NoAd = 1, the button sits 1000 units right at x 997.38, and
        // canShowAd is false.
        Assert.Contains("android: pay(1, 7, 0, 2) -> unpaid", Do("click NoAd"));
        Assert.DoesNotContain("NoAd = 1", Saved());
        buy._instance.OnPayCallBack("1");
        Assert.Contains("NoAd = 1", Saved());
        Assert.Equal(1000 - 2.62f, Pos("NoAd").x, 2);
        Assert.False(GlobalVariable.canShowAd);
        // The restore comes while the settings are open; the button comes back to its place on the menu.
        Do("click settingBtn", "send IOSCall OnResumePurchaseCallBack 7", "click SettingBackBtn");
        Assert.Contains("NoAd = 0", Saved());
        // After the restore, the button returns to (-2.62, win_y - 0.5, -1), about y 5.189.
        Assert.Equal(new Vector3(-2.62f, GlobalVariable.win_y - 0.5f, -1), Pos("NoAd"));
    }

    [Fact]
    public void Ad_config_from_Android_sets_showing_and_deaths_per_ad()
    {
        LaunchReturning();
        // The config values arrive as strings here and are still read, giving canShowAd true and
        // two deaths per ad.
        Do("send AndroidCall OnInitCallback {\"canShowAd\":\"true\",\"deadCountPopAd\":\"2\"}");
        Assert.True(GlobalVariable.canShowAd);
        Assert.Equal(2, GlobalVariable.dietimeToShow);
    }

    [Fact]
    public void iOS_store_pays_through_buy_and_the_restore_list_stops_at_a_bad_code()
    {
        LaunchReturning("int Skin7 1");
        // ItemBG11 is Skin10. The iOS Pay saves nothing until its callback reports 1, which also
        // saves StarBallNum 400.
        Do("wait 3", "click shopBtn", "click ItemBG11", "click buyBtn");
        IOSCall._instance.Pay(4);
        Assert.DoesNotContain("Skin10 = 1", Saved());
        IOSCall._instance.OnPayCallBack("1");
        Assert.Contains("Skin10 = 1", Saved());
        Assert.Contains("StarBallNum = 400", Saved());
        // Restore code 4 resets Skin10 to 0. The bad code x then stops the list with an error, so
        // the 1 after it leaves the seeded Skin7 at 1.
        string restore = Do("send IOSCall OnResumePurchaseCallBack 4_x_1");
        Assert.Contains("error", restore);
        Assert.Contains("Skin10 = 0", Saved());
        Assert.Contains("Skin7 = 1", Saved());
    }

    [Fact]
    public void Backgrounds_change_on_button_presses_and_the_star_sky_shows_its_own()
    {
        LaunchReturning();
        Do("wait 3");
        // Exactly one of bg1 to bg6 is active on the menu, also after visits to settings and shop.
        // The object moved onto the player switches to skybg alone, and ten seconds later one
        // background is back.
        Assert.Single(Enumerable.Range(1, 6), i => Obj("bg" + i).activeSelf);
        Do("click settingBtn", "click SettingBackBtn", "click shopBtn", "click ShopBackBtn");
        Assert.Single(Enumerable.Range(1, 6), i => Obj("bg" + i).activeSelf);
        StartRound();
        Obj("SS").transform.position = Pos("player");
        Do("wait 0.02");
        Assert.True(Obj("skybg").activeSelf);
        Assert.DoesNotContain(Enumerable.Range(1, 6), i => Obj("bg" + i).activeSelf);
        Do("wait 10");
        Assert.False(Obj("skybg").activeSelf);
        Assert.Single(Enumerable.Range(1, 6), i => Obj("bg" + i).activeSelf);
    }

    [Fact]
    public void Menu_skull_and_animation_events()
    {
        LaunchReturning();
        // The skull shows after five seconds, resets on hide and shows again five seconds later.
        // stopShake resets the star shop, removePalm parks the palm's parent at y 30, and
        // removefire resets the spark.
        Do("wait 5");
        Assert.Contains("trigger=isShow", Show("skull"));
        Do("send skull hide");
        Assert.Contains("trigger=reSet", Show("skull"));
        Do("wait 5");
        Assert.Contains("trigger=isShow", Show("skull"));
        Do("send starShop stopShake");
        Assert.Contains("trigger=reSet", Show("starShop"));
        Obj("truePalmParent").transform.position = Vector3.zero;
        Do("send truePalm removePalm", "send spark removefire");
        Assert.Contains("(0.00, 30.00, 0.00)", Show("truePalmParent"));
        Assert.Contains("trigger=reSet", Show("spark"));
    }

    [Fact]
    public void Analytics_start_from_both_bridges()
    {
        string launch = Launch();
        // Splitting on the init line and subtracting one counts its occurrences. It must appear
        // exactly twice, once per bridge, along with the default report mode.
        Assert.Equal(2, launch.Split("dataeye: init YOUR_DATAEYE_APP_ID google_play").Length - 1);
        Assert.Contains("dataeye: report mode DC_DEFAULT", launch);
    }
}
