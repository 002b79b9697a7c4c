// The scene, built in code as Unity would load it: every object the scripts look up by name, tag or field,
// at the positions the scripts expect. Art and objects that only show are blank placeholders.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
    /// <summary>
    /// Every new GameObject registers itself with Engine.objects, so this one is findable at once.
    /// The parent is set first, so x, y and z are relative to the parent.
    /// </summary>
    static GameObject Obj(string name, GameObject parent, float x, float y, float z = 0)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.parent = parent.transform;
        go.transform.localPosition = new Vector3(x, y, z);
        return go;
    }

    static T With<T>(GameObject go) where T : Component, new()
    {
        return go.AddComponent<T>();
    }

    // An object with a 2D collider, such as a button.
    static GameObject Box(string name, GameObject parent, float x, float y, float w = 0.8f, float h = 0.8f)
    {
        GameObject go = Obj(name, parent, x, y);
        With<BoxCollider2D>(go).size = new Vector2(w, h);
        return go;
    }

    /// <summary>
    /// The sprite defaults to a blank one named after the object, and the renderer is added before
    /// the script that uses it.
    /// </summary>
    static T Shown<T>(GameObject go, Sprite sprite = null) where T : Component, new()
    {
        With<SpriteRenderer>(go).sprite = sprite ?? new Sprite(go.name);
        return With<T>(go);
    }

    /// <summary>
    /// Names run name0 to name(n-1): Sprites("skin", 12, 0.6f) gives skin0 to skin11, with size
    /// passed for both dimensions.
    /// </summary>
    static Sprite[] Sprites(string name, int n, float size = 1)
    {
        return Enumerable.Range(0, n).Select(i => new Sprite(name + i, size, size)).ToArray();
    }

    // Blank placeholders for the art, fonts, clips and shown-only objects a script holds and that are still empty.
    static void Fill(Component c)
    {
        // Only public instance fields are looked at. An array field must already exist, because a
        // null Sprite[] or Font[] matches none of the cases below and stays null.
        foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            object v = f.GetValue(c);
            if (v != null && (f.FieldType == typeof(Sprite[]) || f.FieldType == typeof(Font[])))
            {
                Array a = (Array)v;
                for (int i = 0; i < a.Length; i++)
                    if (a.GetValue(i) == null) a.SetValue(f.FieldType == typeof(Font[]) ? (object)new Font(f.Name + i) : new Sprite(f.Name + i), i);
            }
            // A field already set in Build is left alone, which is why Build sets references
            // before it calls Fill.
            if (v != null) continue;
            if (f.FieldType == typeof(Sprite)) f.SetValue(c, new Sprite(f.Name));
            else if (f.FieldType == typeof(AudioClip)) f.SetValue(c, new AudioClip(f.Name));
            else if (f.FieldType == typeof(Text)) f.SetValue(c, With<Text>(Obj(f.Name, c.gameObject, 0, 0)));
            else if (f.FieldType == typeof(SpriteRenderer)) f.SetValue(c, With<SpriteRenderer>(Obj(f.Name, c.gameObject, 0, 0)));
            else if (f.FieldType == typeof(GameObject)) f.SetValue(c, With<SpriteRenderer>(Obj(f.Name, c.gameObject, 0, 0)).gameObject);
        }
    }

    static T Filled<T>(T c) where T : Component
    {
        Fill(c);
        return c;
    }

    public static void Build()
    {
        // The camera sits at z -10, in front of everything built at z 0 or above.
        GameObject cam = Obj("Main Camera", null, 0, 0, -10);
        cam.tag = "MainCamera";
        With<Camera>(cam);
        CameraFixed camFixed = With<CameraFixed>(cam);
        With<RapidBlurEffect>(cam).enabled = false;
        GameObject uiCam = Obj("UI Camera", null, 0, 0, -10);
        With<Camera>(uiCam);
        With<CameraSecFixed>(uiCam);

        GameObject loading = Obj("loadingLayer", null, 0, 0, -4);
        // The language choice waits below the screen at y -20.
        GameObject chooseLayer = Obj("chooseLanguageLayer", null, 0, -20);
        Shown<chooseLanguage>(Box("CH", chooseLayer, -1, 0));
        Shown<chooseLanguage>(Box("ENG", chooseLayer, 1, 0));

        // Backgrounds: one random of six, and the star sky.
        GameObject background = Obj("background", null, 0, 0, 10);
        BackgroundController bgc = With<BackgroundController>(background);
        // The six backgrounds bg1 to bg6 and the sky all start hidden (next line);
        // BackgroundController picks which one to show.
        bgc.SR = Enumerable.Range(1, 6).Select(i => Obj("bg" + i, background, 0, 0).transform).ToArray();
        bgc.skybg = Obj("skybg", background, 0, 0).transform;
        foreach (Transform t in bgc.SR.Append(bgc.skybg)) { With<SpriteRenderer>(t.gameObject).sprite = new Sprite(t.name); t.gameObject.SetActive(false); }

        GameObject player = Obj("player", null, 0, 0);
        // The tag is lower-case "player"; the default MainCamera spelling does not apply here.
        player.tag = "player";
        With<SpriteRenderer>(player);
        With<BoxCollider2D>(player).size = new Vector2(0.5f, 0.5f);
        PlayerController pc = With<PlayerController>(player);
        // Twelve skin sprites, skin0 to skin11, each 0.6 in size.
        pc.PiFu = Sprites("skin", 12, 0.6f);

        GameObject bgm = Obj("bgm", null, 0, 0);
        AudioSource bgmSource = With<AudioSource>(bgm);
        bgmSource.playOnAwake = true;

        GameObject main = Obj("mainLayer", null, 0, 0);
        mainLayer ml = With<mainLayer>(main);
        GameObject buttons = Obj("button", main, 0, -4);
        With<objectMove>(buttons);
        string[] menu = { "shopBtn", "settingBtn", "rankingList", "animBtn", "shareBtn", "achievementBtn" };
        // Buttons sit at x = -2.5 + i, so shopBtn is at -2.5 and achievementBtn at 2.5, in a row
        // at y -4 under mainLayer.
        btnEvent[] menuBtns = menu.Select((n, i) => Shown<btnEvent>(Box(n, buttons, -2.5f + i, 0))).ToArray();
        Shown<objectMove>(Obj("title", main, 0, 3));
        Shown<startTitleController>(Obj("startTitle", main, 0, 0.8f));
        GameObject skull = Obj("skull", main, 1.8f, 1.5f);
        With<Animator>(skull);
        With<skullCtroller>(skull);
        // The same skull object is both found under mainLayer and held by mainLayer.skull.
        ml.skull = skull;
        Shown<NoAdEvent>(Box("NoAd", main, -2.62f, 0));

        // The HUD waits at x -15; TimeCount.startCount brings it on screen.
        GameObject hud = Obj("HUD", null, -15, 0);
        TimeCount count = With<TimeCount>(Obj("countLayer", hud, 0, 0));
        count.countTime = Obj("countTime", count.gameObject, 0, 0);
        With<Text>(count.countTime);
        GameObject canvas = Obj("Canvas", hud, 0, 0);
        With<Text>(Obj("rebirthNum", canvas, -2, 4.5f));
        With<Text>(Obj("starNum", canvas, 2, 4.5f));
        GameObject pauseLayer = Obj("pauseLayer", null, -15, 0, -1);
        // The pause button rides with the HUD, while its layer is a separate root, also at -15 but
        // at z -1.
        pauseEvent pause = Shown<pauseEvent>(Box("pause", hud, -2.6f, 0));
        pause.pauseLayer = pauseLayer;
        // Fill runs after pauseLayer is set, so only the still-empty fields get placeholders.
        Fill(pause);
        resumeEvent resume = With<resumeEvent>(Box("resume", pauseLayer, 0, 1));
        resume.pause = pause.gameObject;
        Fill(resume);

        // Pickups wait at (-6, 0, -1); the child carries the name PlayerController matches.
        string[,] pickups = { { "OW", "OctaveWheel" }, { "LF", "LaserFire" }, { "immortals", "Immortal" }, { "GS", "GodShelter" },
            { "US", "UniqueSkill" }, { "SS", "SceneSwitching" }, { "SB", "Starball" }, { "NSB", "nostarball" } };
        // Eight parents named by the first column, each with one child named by the second; props
        // holds the parents in this order.
        Transform[] pickupParents = new Transform[pickups.GetLength(0)];
        for (int i = 0; i < pickupParents.Length; i++)
        {
            GameObject parent = Obj(pickups[i, 0], null, -6, 0, -1);
            With<SpriteRenderer>(Box(pickups[i, 1], parent, 0, 0, 0.6f, 0.6f)).sprite = new Sprite(pickups[i, 1]);
            pickupParents[i] = parent.transform;
        }
        With<propsController>(Obj("props", null, 0, 0)).props = pickupParents;

        // Barriers wait at y 30: the spiders and the hourglass prefab.
        GameObject enemy = Obj("enemyManager", null, 0, 0);
        BarrierInit barriers = With<BarrierInit>(enemy);
        // The spiders spider1 to spider4 sit under enemyManager, while the hourglass has no parent
        // and is registered as a prefab.
        barriers.spiders = Enumerable.Range(1, 4).Select(i => Barrier("spider" + i, enemy)).ToArray();
        barriers.hourglassPrefab = Barrier("Hourglass", null);
        Engine.Prefab(barriers.hourglassPrefab);
        barriers.dottedLines = Enumerable.Range(1, 2).Select(i => {
            // Thin, tall colliders, 0.1 by 10.6, at local y 30, tagged as barriers.
            GameObject line = Box("dottedLine" + i, enemy, 0, 30, 0.1f, 10.6f);
            line.tag = "barrier";
            return With<DottedLineController>(line);
        }).ToArray();

        GameObject linePrefab = Box("flashLine", null, 0, 0, 1, 20);
        linePrefab.tag = "barrier";
        // The line is built with its collider off.
        linePrefab.GetComponent<BoxCollider2D>().enabled = false;
        With<Animator>(linePrefab);
        With<Drawline>(linePrefab);
        Engine.Prefab(linePrefab);
        // lineManager holds the same registered prefab object.
        With<lineController>(Obj("lineManager", null, 0, 0)).linePrefab = linePrefab;

        // Full-screen attacks, each under its own parent at y 30, their colliders away from the centre.
        With<fullScreenController>(Obj("fullScreenAnimation", null, 0, 0));
        // Each child lies at y 30 plus its offset: magicGun (0, 4.5), 6.4 by 1, is a top band;
        // mora (0, -4.8) is a bottom band; spark and truePalm sit at opposite corners.
        FullScreen<magicGun>("magicGun", 0, 4.5f, 6.4f, 1);
        FullScreen<SparkController>("spark", -2.3f, -3.5f, 1.5f, 1.5f);
        FullScreen<TruePalm>("truePalm", 2.3f, 3.5f, 1.5f, 1.5f);
        FullScreen<moraManeger>("mora", 0, -4.8f, 6.4f, 1);

        // Both ball prefabs are plain 0.5 by 0.5 colliders; screenswitchController gets them and
        // the background transform.
        GameObject starball = Box("starball", null, 0, 0, 0.5f, 0.5f);
        GameObject nostarball = Box("nostarball", null, 0, 0, 0.5f, 0.5f);
        Engine.Prefab(starball);
        Engine.Prefab(nostarball);
        screenswitchController sky = With<screenswitchController>(Obj("screenswitchManager", null, 0, 0));
        sky.starballPrefab = starball;
        sky.nostarballPrefab = nostarball;
        sky.bg = background.transform;

        GameObject shelter = Box("ShelterCenter", null, 0, 30, 1.5f, 1.5f);
        With<ShelterCenter>(shelter);
        // Every effect waits at y 30 with an Animator next to its script, and the player
        // controller holds its GameObject.
        pc.lightwhell = Effect<LightWheel>("lightWheelEffect").gameObject;
        pc.laserfire = Effect<LaserFire>("laserFireEffect").gameObject;
        pc.uniqueskill = Effect<UniqueSkill>("uniqueSkillEffect").gameObject;
        pc.godshelter = Effect<GodShelter>("godShelterEffect").gameObject;
        pc.getProp = Obj("getProp", null, 0, 30);
        With<Animator>(pc.getProp);
        // GetProp gets a SpriteRenderer from Shown, and seven prop sprites, prop0 to prop6.
        Shown<GetProp>(pc.getProp).props = Sprites("prop", 7);
        pc.tombstone = Obj("tombstone", null, 0, 0).transform;
        // The tombstone starts hidden.
        pc.tombstone.gameObject.SetActive(false);

        // Panels off screen; setting, team, shop and ranking sit at y 0 when Start runs, since backBtn.Start
        // puts its button at a height on screen.
        GameObject ranking = Obj("rankingLayer", null, -15, 0);
        // The rows rank1 to rank5 sit at local y 2, 1, 0, -1 and -2 (3 - i). Their number is also
        // how many times rankLayer.addRank keeps.
        With<rankLayer>(ranking).rankTexts = Enumerable.Range(1, 5).Select(i => With<Text>(Obj("rank" + i, ranking, 0, 3 - i))).ToArray();
        With<backBtn>(Box("back", ranking, 0, 0)).bg = background.transform;

        GameObject settle = Obj("settleLayer", null, -15, -15);
        // Filled comes before rankingLayer is set; Fill never touches Transform fields, so the
        // order is harmless.
        Filled(With<settleController>(settle)).rankingLayer = ranking.transform;
        btnEvent[] settleBtns = { With<btnEvent>(Box("homeBtn", settle, 0, -2)), With<btnEvent>(Box("settleShareBtn", settle, -1.5f, -3.5f)),
            With<btnEvent>(Box("settleRankBtn", settle, 1.5f, -3.5f)) };

        // The share panel waits at y -8.2, where its slide out ends, so that in and out move the layers alike.
        GameObject share = Obj("shareLayer", null, 0, -8.2f);
        ShareCtrollter shareCtrl = With<ShareCtrollter>(share);
        shareCtrl.mainLayer = main.transform;
        shareCtrl.player = player.transform;
        shareCtrl.settleLayer = settle.transform;
        // The three share buttons sit at x -1.5, 0 and 1.5, in that order.
        foreach (string n in new[] { "wechat", "facebook", "twitter" }) With<ShareAllBtn>(Box(n, share, n == "wechat" ? -1.5f : n == "facebook" ? 0 : 1.5f, 0));
        With<backBtn>(Box("shareBackBtn", share, 0, 1.5f));

        // Setting, team and shop all wait at x 20, beside the screen.
        GameObject setting = Obj("setting", null, 20, 0);
        GameObject sliderGo = Obj("Slider", setting, 0, 2);
        Slider slider = With<Slider>(sliderGo);
        // The value is set before the listener is added, so the listener does not see this first
        // value.
        slider.value = 1.5f;
        Setting sensitivity = With<Setting>(sliderGo);
        // The new value is ignored; SetSensitivity is called on every change.
        slider.onValueChanged.AddListener(v => sensitivity.SetSensitivity());
        // The order (on and off in English, then on and off in Chinese) goes to both
        // audioCtroller.bg and changeLanguage.audioSwitchSprite, so both read the same indexes.
        Sprite[] audioSprites = { new Sprite("audioOnEN"), new Sprite("audioOffEN"), new Sprite("audioOnCN"), new Sprite("audioOffCN") };
        audioCtroller audio = Shown<audioCtroller>(Box("audioSwitch", setting, 1, 1), audioSprites[0]);
        audio.bgm = bgmSource;
        audio.bg = audioSprites;
        // Fill runs before the next line, so an empty public clip such as startMusic1 already has
        // its placeholder when bgm takes it.
        Fill(audio);
        bgmSource.clip = audio.startMusic1;
        ml.audioOn = audio.gameObject;
        GameObject privacy = Box("Privacy", setting, -1.5f, -2);
        Shown<openUrl>(privacy);
        GameObject servive = Box("Servive", setting, 1, -2);
        Shown<openUrl>(servive);
        GameObject team = Obj("teamLayer", null, 20, 0);
        With<backBtn>(Box("TeamBackBtn", team, 0, 0)).bg = background.transform;
        // teamBtn is a child of setting, while the team layer it opens is a separate root.
        With<teamBtnEvent>(Box("teamBtn", setting, 0, -1)).teamLayer = team;
        With<backBtn>(Box("SettingBackBtn", setting, 0, 0)).bg = background.transform;

        GameObject shop = Obj("shop", null, 20, 0);
        GameObject shopBack = Box("ShopBackBtn", shop, 0, 0);
        With<backBtn>(shopBack).bg = background.transform;
        GameObject skinPage = Obj("skinPage", shop, 0, 0), propPage = Obj("propPage", shop, 0, 0);
        // Positions: x = -2.1 + (i % 4) * 1.4, y = 2.5 - (i % 12 / 4) * 1.3, using integer
        // division. For example, i = 11 gives (2.1, -0.1), and i = 13 gives (-0.7, 2.5) on the
        // prop page. These use 3D BoxColliders, not 2D ones.
        BoxCollider[] items = Enumerable.Range(0, 24).Select(i => {
            GameObject item = Obj("ItemBG" + (i + 1), i < 12 ? skinPage : propPage, -2.1f + i % 4 * 1.4f, 2.5f - i % 12 / 4 * 1.3f);
            Shown<selectManager>(item);
            return With<BoxCollider>(item);
        }).ToArray();
        // Only the skin page shows at first.
        propPage.SetActive(false);
        Text starCount = With<Text>(Obj("starCount", shop, 2.5f, 4.5f));
        GameObject buyBtn = Box("buyBtn", shop, 0, -3.2f);
        // The buy button's Animator starts disabled, unlike the others in the shop.
        With<Animator>(buyBtn).enabled = false;
        GameObject priceNum = Obj("priceNum", shop, -1.2f, -3.2f);
        With<Animator>(priceNum);
        GameObject starShop = Obj("starShop", shop, 2, 4.5f);
        With<Animator>(starShop);
        With<StopShakeStar>(starShop);
        pageBtn[] pages = { With<pageBtn>(Box("pageBtn1", shop, -2.5f, 4)), With<pageBtn>(Box("pageBtn2", shop, -1.3f, 4)) };
        // The two buttons are cross-wired: each one's page is the other one's otherPage.
        pages[0].page = pages[1].otherPage = skinPage;
        pages[1].page = pages[0].otherPage = propPage;
        GameObject buySthGo = Obj("buySth", shop, 0, 0);
        buySth sth = With<buySth>(buySthGo);
        // Thirteen things, thing0 to thing12, wait at local x 100; thing12 also carries spr and
        // the name and description texts.
        sth.things = Enumerable.Range(0, 13).Select(i => Obj("thing" + i, buySthGo, 100, 0)).ToArray();
        foreach (GameObject t in sth.things) With<Animator>(t);
        sth.spr = With<SpriteRenderer>(Obj("spr", sth.things[12], 0, 1)).transform;
        sth.props = Sprites("propPicture", 7);
        HideThings confirm = With<HideThings>(Box("confirmBtn", shop, 0, -1.5f));
        sth.confirmBtn = confirm.gameObject;
        confirm.gameObject.SetActive(false);
        // buySth and HideThings share the same buy, back, item and page references, so both work
        // on the same objects.
        sth.buyBtn = confirm.buyBtn = buyBtn.transform;
        sth.priceNum = priceNum.transform;
        sth.backBtn = confirm.backBtn = shopBack.transform;
        sth.items = confirm.items = items;
        sth.pageBtn = confirm.pageBtn = pages.Select(p => p.transform).ToArray();
        sth.starShop = starShop.transform;
        buy buyer = With<buy>(buyBtn);
        buyer.buysth = sth;
        buyer.starBallNumText = starCount;

        // changeLanguage holds the audio switch with audioCtroller's sprites, the setting labels and the shop texts.
        changeLanguage language = With<changeLanguage>(Box("languageSwitch", setting, 1, 0));
        With<SpriteRenderer>(language.gameObject);
        language.audioSwitchRender = audio.GetComponent<SpriteRenderer>();
        language.audioSwitchSprite = audioSprites;
        language.privacyTextObj = privacy;
        language.serviveTextObj = servive;
        language.goodsNameText = With<Text>(Obj("goodsNameText", shop, 0, -2));
        language.IntroductionText = With<Text>(Obj("IntroductionText", shop, 0, -2.5f));
        // Each text is held by both changeLanguage and HideThings.
        language.nameText = confirm.nameText = With<Text>(Obj("nameText", sth.things[12], 0, -1));
        language.thingsText = confirm.thingsText = With<Text>(Obj("thingsText", sth.things[12], 0, -2));
        // Fill comes last, so every field set above keeps its object.
        Fill(language);

        // The story: each panel hides itself by animation event and shows the next.
        GameObject story = Obj("story", null, 100, 0);
        StartAnimation storyAnim = Filled(With<StartAnimation>(story));
        GameObject[] panels = new[] { "black A", "start2", "start3", "start4", "start5", "start6", "start7" }
            .Select(n => Obj(n, story, 100, 0)).ToArray();
        GameObject skip = Box("skip", story, 0, 0);
        // starts holds the six panels after "black A"; the first panel is blackA.
        storyAnim.starts = panels.Skip(1).ToArray();
        storyAnim.blackA = With<Animator>(panels[0]);
        storyAnim.skipBtn = skip.transform;
        storyAnim.needAdaptations = panels.Select(p => p.transform).ToArray();
        storyAnim.storyAudio = With<AudioSource>(story);
        storyAnim.mainAudio = bgmSource;
        foreach (GameObject p in panels.Skip(1)) With<Animator>(p);
        // Each panel gets its own StartAnimation, and all seven, including the story's, share the
        // same starts, loading, mainLayer and player.
        foreach (StartAnimation a in panels.Select(p => With<StartAnimation>(p)).Append(storyAnim))
        {
            a.starts = storyAnim.starts;
            a.loading = loading.transform;
            a.mainLayer = main.transform;
            a.player = player.transform;
        }

        // Menu, settle and skip buttons get the same five references; the skip button's btnEvent
        // is added right here.
        foreach (btnEvent b in menuBtns.Concat(settleBtns).Append(With<btnEvent>(skip)))
        {
            b.rankingLayer = ranking.transform;
            b.bg = background.transform;
            b.starBallNumText = starCount;
            b.story = story;
            b.shareLayer = share.transform;
        }

        camFixed.loadingLayer = loading.transform;
        camFixed.mainLayer = main.transform;
        camFixed.player = player.transform;
        camFixed.story = story;
        camFixed.chooseLanguageLayer = chooseLayer;

        // These three objects have only their scripts.
        With<AndroidCall>(Obj("AndroidCall", null, 0, 0));
        With<IOSCall>(Obj("IOSCall", null, 0, 0));
        With<reSetBuyEvent>(Obj("reSetBuyEvent", null, 0, 0));
    }

    static GameObject Barrier(string name, GameObject parent)
    {
        // Every barrier is 0.8 by 0.8 at local y 30, tagged "barrier", with an Animator and a
        // spider script.
        GameObject go = Box(name, parent, 0, 30, 0.8f, 0.8f);
        go.tag = "barrier";
        With<Animator>(go);
        With<spider>(go);
        return go;
    }

    static void FullScreen<T>(string name, float x, float y, float w, float h) where T : MonoBehaviour, new()
    {
        // The parent, named like magicGunParent, sits at y 30, and the child is offset from it by
        // x and y.
        GameObject go = Box(name, Obj(name + "Parent", null, 0, 30), x, y, w, h);
        go.tag = "fullScreen";
        With<Animator>(go);
        With<T>(go);
    }

    static T Effect<T>(string name) where T : MonoBehaviour, new()
    {
        // Like the other waiting objects, an effect is placed at y 30 with an Animator next to its
        // script.
        GameObject go = Obj(name, null, 0, 30);
        With<Animator>(go);
        return With<T>(go);
    }
}
