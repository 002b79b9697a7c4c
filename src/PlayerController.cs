/*
 * Drives the player sprite through a round: it drags the player with a single touch, kills or
 * revives it on hazard hits, applies item pickups, and starts and stops the round's other systems.
 * Control runs as a chain of 0.01-second polls on GlobalVariable.GameState. isStartGame waits for
 * gameStart, isPlayerDie waits for gameoverSettle, isGameOver waits for mainInterface, and
 * resetPos restarts isStartGame, with each poll cancelling itself before it schedules the next.
 * isGod counts active invulnerability sources and rebirthNum counts stored extra lives;
 * collisions, the star-sky switch and the revive timers raise and lower both. directGameOver
 * breaks the chain from outside and rejoins it at resetPos.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DragonBones;
using UnityEngine.UI;

public class PlayerController : MonoBehaviour {
    //鼠标按下状态
    bool isClick;
    

    /// <summary>
    /// Pointer positions in world space for the previous and current physics step; a zero
    /// oldclickVector marks the first step of a drag, when no movement is applied.
    /// </summary>
    Vector3 oldclickVector = Vector3.zero;
    Vector3 newclickVector = Vector3.zero;

    //玩家移动方向
    Vector3 moveVector;

    /// <summary>
    /// Used for its world bounds, which playerMove and fixPositionInScreen compare with ±win_x and
    /// ±win_y.
    /// </summary>
    Renderer playerRender;

	//玩家图片的透明度调整
	SpriteRenderer pSRender;

    //玩家灵敏度系数
    public float sensitivity = 1f;

    //标识是否显示玩家
    bool isshowplayer = true;

    //保存屏幕的X，Y轴的值
    float win_x;
    /// <summary>
    /// The play area runs from -win_x to win_x and from -win_y to win_y.
    /// </summary>
    float win_y;

    //标识是否为星空关卡
    bool isstarsky;

    //保存星空关卡的二位玩法的管理脚本
    GameObject sswitch;

    //获得光轮脚本
    public GameObject lightwhell;
    LightWheel lWheel;

    //获得激光脚本
    public GameObject laserfire;
    LaserFire lFire;
	
    //获得属性触发脚本
    public GameObject uniqueskill;
    UniqueSkill uSkill;

    //保存时间计数脚本
    TimeCount tCount;

    //保存庇护中心的集合；
    GameObject shelterC;

    //获得天降神盾的脚本
    public GameObject godshelter;
    GodShelter gShelter;

	//死亡动画
	DragonBones.UnityArmatureComponent deathAnim;
	//重生动画
	DragonBones.UnityArmatureComponent resurgenceAnim;

    //保存结算脚本
    GameObject settleO;
	/// <summary>
	/// Count of active invulnerability sources; a hazard hit kills or costs a life only while it is
	/// zero or below. Being public and static, it is shared by all instances and reachable from
	/// other classes.
	/// </summary>
	static public int isGod = 0;
	/// <summary>
	/// False from a hit that uses a stored life until the revive animation completes; FixedUpdate
	/// ignores input while it is false.
	/// </summary>
	private bool rebirth = true; 
	/// <summary>
	/// Extra lives gained from Immortal pickups; a hit with at least one triggers a revive instead
	/// of ending the round. It is deducted only later, in resetRebirth.
	/// </summary>
	private int rebirthNum = 0;
	//记录玩家位置
	Vector3 playerPos;
   
	/// <summary>
	/// Skin sprites indexed by the stored skin number.
	/// </summary>
	public Sprite[] PiFu;
    public Transform tombstone;

    GameObject lightwhellicon;
	GameObject laserfireicon;
	GameObject immortalicon;
	GameObject godsheltericon;
	GameObject uniqueskillicon;

    //保存属性触发生成的脚本
    propsController props;

    //保存障碍的生成脚本
    BarrierInit barrierI;

    //保存水波线条的生成脚本
    lineController lineC;

    //保存全屏特效的动画脚本
    fullScreenController fullscreenC;

    //保存显示获得属性屏幕闪的动画画布；
    public GameObject getProp;
    

	// Use this for initialization
	void Start () {
        playerRender=GetComponent<Renderer>();

		pSRender = GetComponent<SpriteRenderer> ();



        //保存时间计数脚本
        tCount = GameObject.Find("countLayer").GetComponent<TimeCount>();
        
        //得到世界坐标系上屏幕可显示最大 X,Y的值。
        win_x = GlobalVariable.win_x;
        win_y = GlobalVariable.win_y;

        // Parks the player outside the view at x = 20; resetPos leaves a player that is still at
        // that x where it is.
        transform.position = new Vector3(20f, 0f, 0f);

        //保存属性触发生成的脚本
        props = GameObject.Find("props").GetComponent<propsController>();

        //保存障碍的生成脚本
        barrierI = GameObject.Find("enemyManager").GetComponent<BarrierInit>();

        //保存水波线条的生成脚本
        lineC = GameObject.Find("lineManager").GetComponent<lineController>();

        //保存全屏特效的动画脚本
        fullscreenC = GameObject.Find("fullScreenAnimation").GetComponent<fullScreenController>();

        //保存星空关卡二位玩法的管理脚本
        sswitch = GameObject.Find("screenswitchManager");


        //保存结算脚本
        settleO = GameObject.Find("settleLayer");

        //保存庇护中心的集合
        shelterC=GameObject.Find("ShelterCenter");

        //保存光轮脚本
        lWheel = lightwhell.GetComponent<LightWheel>();

        //保存激光脚本
        lFire = laserfire.GetComponent<LaserFire>();

        //获得属性触发脚本
        uSkill = uniqueskill.GetComponent<UniqueSkill>();

        //获得天降神盾的脚本
        gShelter = godshelter.GetComponent<GodShelter>();

        lightwhellicon = GameObject.Find("OW");
		laserfireicon = GameObject.Find("LF");
		immortalicon = GameObject.Find("immortals");
		godsheltericon = GameObject.Find("GS");
		uniqueskillicon = GameObject.Find("US");

        //死亡动画
        DragonBones.UnityFactory.factory.LoadDragonBonesData("death/death_ske", null, 0.01f);
        DragonBones.UnityFactory.factory.LoadTextureAtlasData("death/death_tex", null, 0f);

        // Both armatures are built once and parked at (30, 30) until a hit moves the death
        // armature next to the player.
        deathAnim = DragonBones.UnityFactory.factory.BuildArmatureComponent ("death");
		deathAnim.transform.position = new Vector3 (30f, 30f, 0f); 

		//重生动画
        DragonBones.UnityFactory.factory.LoadDragonBonesData("resurgence/resurgence_ske", null, 0.01f);
        DragonBones.UnityFactory.factory.LoadTextureAtlasData("resurgence/resurgence_tex", null, 0f);

        resurgenceAnim = DragonBones.UnityFactory.factory.BuildArmatureComponent ("resurgence");
		resurgenceAnim.transform.position = new Vector3 (30f, 30f, 0f);

        // Falls back to 1.5 when no setting is stored, replacing whatever value the field held.
        sensitivity = PlayerPrefs.GetFloat("sensitivity", 1.5f);

        // The stored skin index, default 0, must lie within PiFu or this throws.
        GetComponent<SpriteRenderer>().sprite = PiFu[PlayerPrefs.GetInt(strmsg.Skin, 0)];

        // Starts the polling chain; isStartGame cancels this repeat once the state reaches
        // gameStart.
        InvokeRepeating("isStartGame", 0, 0.01f);
	}


    /// <summary>
    /// 根据不同的皮肤改变技能的位置
    /// </summary>
    void checkskin()
    {
        // Each listed skin starts the count with its own value, and the later skins also move some
        // skill icons; a stored value that matches no listed skin starts no count at all.
        int skinnum=PlayerPrefs.GetInt(strmsg.Skin,0);

        if (skinnum == (int)SkinControl.skinRefer.normal)
            tCount.startCount(0f);
        else if (skinnum == (int)SkinControl.skinRefer.staffWrite)
            tCount.startCount(3f);
        else if (skinnum == (int)SkinControl.skinRefer.red)
            tCount.startCount(7f);
        else if (skinnum == (int)SkinControl.skinRefer.white)
            tCount.startCount(10f);
        else if (skinnum == (int)SkinControl.skinRefer.yellow)
            tCount.startCount(16f);
        else if (skinnum == (int)SkinControl.skinRefer.green)
            tCount.startCount(20f);
        else if (skinnum == (int)SkinControl.skinRefer.blue)
            tCount.startCount(25f);
        else if (skinnum == (int)SkinControl.skinRefer.gay)
        {
            tCount.startCount(28f);
            // Two-icon skins place one icon at x = -1.25 and immortalicon at x = 1.25, both at z =
            // -1.
            laserfireicon.transform.position = new Vector3(-1.25f, 0f, -1f);
            immortalicon.transform.position = new Vector3(1.25f,0f, -1f);
        }
        else if (skinnum == (int)SkinControl.skinRefer.blackRed)
        {
            tCount.startCount(28f);

			godsheltericon.transform.position = new Vector3(-1.25f, 0f, -1f);
			immortalicon.transform.position = new Vector3(1.25f, 0f, -1f);
        }
        else if (skinnum == (int)SkinControl.skinRefer.purple)
        {
            tCount.startCount(28f);

			lightwhellicon.transform.position = new Vector3(-1.25f, 0f, -1f);
			immortalicon.transform.position = new Vector3(1.25f, 0f, -1f);
        }
        else if (skinnum == (int)SkinControl.skinRefer.black)
        {
            tCount.startCount(28f);
            // Five icons at fixed offsets around the centre, with the top one at (0, 1.25).
            godsheltericon.transform.position = new Vector3(0f, 1.25f, -1f);
            immortalicon.transform.position = new Vector3(-0.75f, -0.85f, -1f);
            laserfireicon.transform.position = new Vector3(-1.15f, 0.5f, -1f);
            lightwhellicon.transform.position = new Vector3(1.15f, 0.5f, -1f);
            uniqueskillicon.transform.position = new Vector3(0.75f, -0.85f, -1f);
        }
        else if (skinnum == (int)SkinControl.skinRefer.godBlack)
        {
            tCount.startCount(28f);
            // Same layout as black, set in a different order.
            godsheltericon.transform.position = new Vector3(0f, 1.25f, -1f);
            laserfireicon.transform.position = new Vector3(-1.15f, 0.5f, -1f);
            lightwhellicon.transform.position = new Vector3(1.15f, 0.5f, -1f);
            immortalicon.transform.position = new Vector3(-0.75f, -0.85f, -1f);
            uniqueskillicon.transform.position = new Vector3(0.75f, -0.85f, -1f);
        }
    }

    /// <summary>
    /// 开始游戏是调用
    /// </summary>
    void isStartGame()
    {

        if (GlobalVariable.GameState == (int)GameState.gameStart)
        {
            // Cancelled first so the 0.01-second repeat cannot rerun the setup while the state
            // stays gameStart.
            CancelInvoke("isStartGame");

            // Clears counters left over from the previous round, including lives and
            // invulnerability from a round quit through directGameOver, which does not reset them.
            isGod = 0;

            rebirthNum = 0;

            isstarsky = false;

            checkskin();

            //生成属性
            props.startprop();
            
            //生成障碍
            barrierI.startgamebarrier();

            //绘制水波线条
            lineC.startgametodraw();

            //全屏特效首次动画
            fullscreenC.firstFullScreen();

            //庇护中心的集合函数
            shelterC.SendMessage("startShelterCenter"); 
           
            // Hands over to the death watch; each stage of the chain starts the next only after
            // cancelling itself.
            InvokeRepeating("isPlayerDie", 0, 0.01f);
        }
    }


    /// <summary>
    /// 检测玩家死亡
    /// </summary>
    void isPlayerDie()
    {
        if (GlobalVariable.GameState == (int)GameState.gameoverSettle)
        {
            CancelInvoke("isPlayerDie");

            // In star-sky mode, sceneswitchin has already stopped props, barriers, lines,
            // full-screen effects and shelters, so only the switch manager is messaged.
            if (isstarsky)
            {
                sswitch.SendMessage("cancleout");

                sswitch.SendMessage("stopballmove");
            }
            else
            {
                //停止生成属性
                props.stopprop();

                //停止生成线条
                lineC.resetline();

                //停止全屏特效动画
                fullscreenC.stopnewaction();


                //动作失效
                lWheel.gameoverreset();
                lFire.gameoverreset();
                uSkill.gameoverreset();
                gShelter.gameoverreset();

                //庇护中心的集合停止函数
                shelterC.SendMessage("stopShelterCenter");
            }

          
            // Waits for the settle screen to go back to the main interface, which btnEvent's
            // homeBtn sets.
            InvokeRepeating("isGameOver", 0, 0.01f);
        }
    }



    /// <summary>
    /// 检测结算界面退回主界面函数
    /// </summary>
    void isGameOver()
    {
        if (GlobalVariable.GameState == (int)GameState.mainInterface)
        {
            CancelInvoke("isGameOver");
            // resetPos runs after 1.2 seconds and restarts the isStartGame poll.
            Invoke("resetPos", 1.2f);
        }
    }

    //直接按返回键回到大厅
    public void directGameOver()
    {
        // Only isPlayerDie is cancelled, so isGameOver is never scheduled for this round and the
        // resetPos below restarts the chain directly; GameState is not changed here.
        CancelInvoke("isPlayerDie");

        if (isstarsky)
        {
            sswitch.SendMessage("cancleout");

            sswitch.SendMessage("stopballmove");
        }
        else
        {
            //停止生成属性
            props.stopprop();

          //重置障碍;
            barrierI.resetbarrier();

            //停止生成线条
            lineC.resetline();

            //重置全屏动画
            fullscreenC.resetFullScreen();

            //动作失效
            lWheel.gameoverreset();
            lFire.gameoverreset();
            uSkill.gameoverreset();
            gShelter.gameoverreset();

            //庇护中心的集合停止函数
            shelterC.SendMessage("stopShelterCenter");
        }

      
        isClick = false;

        //停止计数
        tCount.stopcount();
        //隐藏计数
        tCount.removeCount();

        
        //移走玩家
        transform.position = new Vector3(0, -30, 0f);

        Invoke("resetPos", 1.2f);

        // The quit ends a revive still pending: no life carried over, no blinking, the player shown.
        CancelInvoke("resetRebirth");
        CancelInvoke("sparkPlayer");
        rebirth = true;
        Color pSRenderColor = pSRender.color;
        pSRenderColor.a = 1;
        pSRender.color = pSRenderColor;
        isshowplayer = true;
    }

    void FixedUpdate()
    {
        // Computed on every step, even outside a round; it is used only for the corner test.
        Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        if (GlobalVariable.GameState == (int)GameState.gameStart)
        {
            // Touches in the lower-left corner, left of x = -2.2 and within 1 unit of the bottom
            // edge, do not steer the player.
            if ( !(mousePos.x < -2.2f &&  mousePos.y < -win_y + 1))
            {
                // Requires exactly one touch and no revive in progress; otherwise isClick and the
                // previous position stay as they were.
                if (rebirth && Input.touchCount == 1)
                {
                    if (Input.GetMouseButton(0))
                    {
                        isClick = true;
                    }
                    else if (!Input.GetMouseButton(0))
                    {
                        // Releasing clears the previous position, so the next press starts a fresh
                        // drag instead of jumping across the gap.
                        oldclickVector = Vector3.zero;
                        isClick = false;
                    }

                    if (isClick)
                    {
                        newclickVector = Camera.main.ScreenToWorldPoint(Input.mousePosition);

                        // On the first step of a drag there is no previous point, so only the
                        // position is recorded; a previous point exactly at the world origin is
                        // treated the same way.
                        if (oldclickVector != Vector3.zero)
                        {
                            playerMove();
                            fixPositionInScreen();
                        }

                        // Stored after the move so the next step measures only the motion since
                        // this one.
                        oldclickVector = newclickVector;
                    }
                }
            }
        }
    }

    /// <summary>
    /// 控制玩家的移动
    /// </summary>
    void playerMove()
    {
        // Per-step finger motion in world units; z is dropped so the player stays on its plane.
        moveVector = newclickVector - oldclickVector;
        moveVector.z = 0;


        // Steps of 0.25 units or more are ignored, so a jump of the finger never teleports the
        // player.
        if (Mathf.Sqrt(moveVector.x * moveVector.x + moveVector.y * moveVector.y) < 0.25f)
        {
            // Only the first matching case applies, and it adds the whole vector on both axes,
            // scaled by sensitivity. With sensitivity 1.5, a step of (0.1, -0.04) moves the player
            // by (0.15, -0.06) while its right edge is inside, even if its bottom is already at
            // the edge. fixPositionInScreen pulls back any overshoot.
            if (playerRender.bounds.max.x < win_x && moveVector.x > 0)
            {
                transform.position += (moveVector * sensitivity);
            }
            else if (playerRender.bounds.max.y < win_y && moveVector.y > 0)
            {
                transform.position += (moveVector * sensitivity);
            }
            else if (playerRender.bounds.min.x > -win_x && moveVector.x < 0)
            {
                transform.position += (moveVector * sensitivity);
            }
            else if (playerRender.bounds.min.y > -win_y && moveVector.y < 0)
            {
                transform.position += (moveVector * sensitivity);
            }
        }

    }

    /// <summary>
    /// 修正玩家移动的位置
    /// </summary>
    void fixPositionInScreen()
    {
        // Corrects one side per call, the first one found outside, by centring the player half its
        // width or height in from that edge. With win_x = 3 and a width of 1, x becomes 2.5; this
        // holds when the pivot is at the centre of the bounds.
        if (playerRender.bounds.max.x > win_x)
        {
            Vector3 pos = transform.position;
            pos.x = win_x - playerRender.bounds.size.x / 2;
            transform.position = pos;
        }
        else if (playerRender.bounds.max.y > win_y)
        {
            Vector3 pos = transform.position;
            pos.y = win_y - playerRender.bounds.size.y / 2;
            transform.position = pos;
        }
        else if (playerRender.bounds.min.x < -win_x)
        {
            Vector3 pos = transform.position;
            pos.x = -win_x + playerRender.bounds.size.x / 2;
            transform.position = pos;
        }
        else if (playerRender.bounds.min.y < -win_y)
        {
            Vector3 pos = transform.position;
            pos.y = -win_y + playerRender.bounds.size.y / 2;
            transform.position = pos;
        }
    }

    /// <summary>
    /// 改变玩家移动的走向
    /// </summary>
    void changeRotate()
    {
        // Turns the player to face the step from oldclickVector to newclickVector, with 0 degrees
        // meaning up.
        float dy = newclickVector.y - oldclickVector.y;
        float dx = newclickVector.x - oldclickVector.x;

        float angle = transform.localEulerAngles.z;

        if (dx != 0)
        {
            angle = Mathf.Atan(dy / dx);//输出的弧度
            // 180 / (PI / a) equals a * 180 / PI, so 0.785 radians becomes 45 degrees.
            angle = 180 / (Mathf.PI / angle);
        }

        // Atan cannot tell left from right, so the sign of dx picks the half. dx = 1, dy = 1 gives
        // 45 - 90 + 360 = 315, a clockwise turn to the upper right; dx = -1, dy = 1 gives -45 + 90
        // = 45.
        if (dx > 0)
        {
            angle = angle - 90 + 360;
        }
        else if (dx < 0)
        {
            angle = angle + 90;
        }
        else if (dx == 0)
        {
            // A vertical step faces straight up or down; no motion keeps the current angle.
            if (dy > 0)
            {
                angle = 0;
            }
            else if (dy < 0)
            {
                angle = 180;
            }
        }

        transform.localEulerAngles = new Vector3(0f, 0f, angle);
    }

    /// <summary>
    /// 重置玩家位置
    /// </summary>
    void resetPos()
    {
        //玩家移动回中心位置
        if (transform.position.x != 20f)
            transform.position = new Vector3(0f, 0f, 0f);

        //不能让旋转影响之后的操控方向
        transform.localEulerAngles = new Vector3(0f, 0f, 0f);

        // Rejoins the polling chain; Start and this method are the only places that start
        // isStartGame.
        InvokeRepeating("isStartGame", 0, 0.01f);
    }

    /// <summary>
    /// 等同于+1条命，一次性的复活入口
    /// </summary>
    void resetRebirth()
    {
        // Runs 5 seconds after a revive and spends the life, undoing the hit's isGod increment, so
        // the player stays invulnerable until then.
        rebirthNum--;
        isGod--;
        tCount.lessRebirth();

		// Stops the blinking and forces the player visible, since sparkPlayer may have left it
		// transparent.
		CancelInvoke("sparkPlayer");

		Color pSRenderColor = pSRender.color;
		pSRenderColor.a = 1;
		pSRender.color = pSRenderColor;

		isshowplayer = true;
    }

	/// <summary>
	/// 复活后闪烁
	/// </summary>
	void sparkPlayer()
	{
		// Called every 0.1 seconds during the revive grace period, it flips alpha between 0 and 1,
		// so the player blinks five times a second.
		Color pSRenderColor = pSRender.color;

		if (!isshowplayer)
		{
			pSRenderColor.a = 1;
			isshowplayer = true;
		}
		else if (isshowplayer)
		{
			pSRenderColor.a = 0;
			isshowplayer = false;
		}

		pSRender.color = pSRenderColor;
	}


    /// <summary>
    /// 生成星空场景记时动画
    /// </summary>
    void sceneswitchin()
    {
        
        //停止属性生成
        props.stopprop();

        //重置障碍;
        barrierI.resetbarrier();

        //停止线条生成
        lineC.resetline();

        //重置全屏动画
        fullscreenC.resetFullScreen();

        //庇护中心的集合停止函数
        shelterC.SendMessage("stopShelterCenter");

        // Makes isPlayerDie, directGameOver and the Starball pickup take their star-sky branches.
        isstarsky = true;
    }

    /// <summary>
    /// 恢复光轮场景时间计数动画，继续计时
    /// </summary>
    void sceneswitchout()
    {
        //恢复属性生成
        props.startprop();
     
        //恢复生成障碍;
        barrierI.restartbarrier();

        //恢复生成线条
        lineC.restartline();

        //恢复全屏动画
        fullscreenC.restartFullScreen();

        //庇护中心的集合开启函数
        shelterC.SendMessage("startShelterCenter");

        isstarsky = false;
        // Balances the isGod increment made when the SceneSwitching item was collected.
        isGod--;
    }


	//死亡动画
	void deathEvent  (string type, EventObject eo) {

		// Ends the round only when the death animation completes with no life stored; the count is
		// removed and the settle layer is shown.
		if (type == "complete" && rebirthNum <= 0) {
			deathAnim.transform.position = new Vector3 (30f, 30f, 0f);
            //停止计数
            tCount.removeCount();
            //显示结算
            settleO.SendMessage("showSettle");
        }
	}

    void resurgenceEvent(string type, EventObject eo)
    {
        // rebirth is true again if the round was quit during the animation.
        if (type == "complete" && rebirthNum > 0 && !rebirth)
        {

            // Plays the revive animation once and puts the player back at the saved spot, then
            // starts the blinking and the 5-second grace period.
            resurgenceAnim.animation.Play(string.Empty, 1);
            transform.position = playerPos;
            resurgenceAnim.transform.position = transform.position;
            InvokeRepeating("sparkPlayer", 0, 0.1f);

            Invoke("resetRebirth", 5f);
            // Dragging works again at once, while invulnerability lasts until resetRebirth.
            rebirth = true;
        }
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        

        // Hazards count only during gameStart; the pickups below are handled in any state.
        if (GlobalVariable.GameState == (int)GameState.gameStart)
        {
            // Hazards match by tag barrier or fullScreen, or by the nostarball names. While isGod
            // is above zero they skip this block and fall through to the name checks below.
            if (coll.gameObject.tag == "barrier" || coll.gameObject.tag == "fullScreen"||coll.gameObject.name=="nostarball" || coll.gameObject.name == "nostarball(Clone)")
            {
                if (isGod <= 0)
                {

                    print("barrier kill");
                    CameraFixed.shakeCamera(0.3f, 0.1f);

                    if (rebirthNum <= 0)
                    {
                        // An Hourglass(Clone) hazard does not kill when no life is stored; it cuts
                        // tCount.times by a quarter instead, so 40 becomes 30.
                        if (coll.gameObject.name == "Hourglass(Clone)")
                        {
                            
                            tCount.times = tCount.times * 0.75f;
                           
                        }
                        else
                        {
                            // On death the tombstone marks the spot and the death animation plays
                            // 2 units up and to the right of the player. The switch to
                            // gameoverSettle is the state isPlayerDie is polling for.
                            tombstone.position=transform.position;
                            tombstone.gameObject.SetActive(true);

                            deathAnim.animation.Play(string.Empty, 1);
                            deathAnim.AddEventListener (EventObject.COMPLETE , deathEvent);

                            deathAnim.transform.position = new Vector3 (transform.localPosition.x + 2f, transform.localPosition.y + 2f, transform.localPosition.z);
                            deathAnim.transform.localScale = new Vector3 (0.8f, 0.8f, 1);

                            //游戏状态改
                            GlobalVariable.GameState = (int)GameState.gameoverSettle;



                            isClick = false;

                            //停止计数
                            tCount.stopcount();

                            //移走玩家
                            transform.position = new Vector3(0, -30, 0f);
                        }

                       
                    }
                    else if (rebirthNum > 0)
                    {
                        // Uses a life: isGod rises by one and input stops until resurgenceEvent;
                        // the life itself is deducted later by resetRebirth. The position is saved
                        // for the return, and the player is parked at (30, 100) meanwhile.
                        isClick = false;
                        isGod++;
                        rebirth = false;

                        deathAnim.animation.Play(string.Empty, 1);
                        deathAnim.AddEventListener(EventObject.COMPLETE, resurgenceEvent);
                        deathAnim.transform.position = new Vector3(transform.localPosition.x +2f , transform.localPosition.y + 2f, transform.localPosition.z);
                        deathAnim.transform.localScale = new Vector3(0.8f, 0.8f, 1);
                        playerPos = transform.position;
						transform.position = new Vector3 (30f, 100f, 0f);
                    }
                    //哪来的撞哪回去
                    if (coll.gameObject.name == "nostarball")
                    {
                        // A nostarball is moved through its parent and a clone is moved itself, to
                        // x = -6 or x = -7.
                        coll.transform.parent.transform.position = new Vector3(-6.0f, 0.0f, -1.0f);
                    }

                    if (coll.gameObject.name == "nostarball(Clone)")
                    {
                        coll.transform.position = new Vector3(-7.0f, 0.0f, -1.0f);
                    }

                    // Returns after a counted hit so the same contact is not also read as a
                    // pickup.
                    return;
                }
            }
        }

        // Each pickup shows the getProp flash at the item with its PropType, and most of them move
        // the item's parent to (-6, 0, -1).
        if (coll.gameObject.name== "Immortal")
        {
            rebirthNum+=1;
            tCount.addRebirth();
            getProp.transform.position = coll.transform.position;

            getProp.GetComponent<GetProp>().show((int)PropType.rebirth);//传入不死的编号
            getProp.GetComponent<Animator>().SetBool("show", true);
            coll.transform.parent.transform.position = new Vector3(-6.0f,0.0f ,-1.0f);
        }
        else if (coll.gameObject.name == "LaserFire")
        {
            // LaserFire, OctaveWheel, SceneSwitching and UniqueSkill each raise isGod by one when
            // collected.
            isGod++;
            lFire.startfire(transform.position);
            getProp.transform.position = coll.transform.position;

            getProp.GetComponent<GetProp>().show((int)PropType.laserFire);
            getProp.GetComponent<Animator>().SetBool("show", true);
            coll.transform.parent.transform.position = new Vector3(-6.0f, 0.0f, -1.0f);
        }
        else if (coll.gameObject.name == "OctaveWheel")
        {
            isGod++;
            lWheel.startRo();
            getProp.transform.position = coll.transform.position;

            getProp.GetComponent<GetProp>().show((int)PropType.lightWhell);
            getProp.GetComponent<Animator>().SetBool("show", true);
            coll.transform.parent.transform.position = new Vector3(-6.0f, 0.0f, -1.0f);
        }
        else if (coll.gameObject.name == "SceneSwitching")
        {
            isGod++;

            sswitch.SendMessage("startswitch");
            getProp.transform.position = coll.transform.position;

            getProp.GetComponent<GetProp>().show((int)PropType.sceneSwitch);
            getProp.GetComponent<Animator>().SetBool("show", true);
            coll.transform.parent.transform.position = new Vector3(-6.0f, 0.0f, -1.0f);
        }
        else if (coll.gameObject.name == "Starball" || coll.gameObject.name == "starball(Clone)")
        {
            //道具的数量记时，添加
            tCount.addStar();
            getProp.transform.position = coll.transform.position;

            getProp.GetComponent<GetProp>().show((int)PropType.starBall);
            getProp.GetComponent<Animator>().SetBool("show", true);
            // In star-sky mode the star ball itself is moved; otherwise its parent is moved.
            if (isstarsky == true)
            {
                coll.transform.position = new Vector3(-7.0f, 0.0f, -1.0f);
            }
            else
            {
                coll.transform.parent.position = new Vector3(-6.0f, 0.0f, -1.0f);
            }
        }
        else if (coll.gameObject.name == "UniqueSkill")
        {
            isGod++;
            uSkill.startSkill();
            getProp.transform.position = coll.transform.position;

            getProp.GetComponent<GetProp>().show((int)PropType.uniqueSkill);
            getProp.GetComponent<Animator>().SetBool("show", true);
            coll.transform.parent.transform.position = new Vector3(-6.0f, 0.0f, -1.0f);
        }
        else if (coll.gameObject.name == "GodShelter")
        {
            // Collecting GodShelter does not change isGod here.
            gShelter.startgodshelter();
            getProp.transform.position = coll.transform.position;

            getProp.GetComponent<GetProp>().show((int)PropType.godShelter);
            getProp.GetComponent<Animator>().SetBool("show", true);
            coll.transform.parent.transform.position = new Vector3(-6.0f, 0.0f, -1.0f);
        }
        else if (coll.gameObject.name == "ShelterCenter")
        {
            // Entering the shelter's path adds one to isGod and OnTriggerExit2D removes it, so the
            // protection lasts while the colliders overlap.
            isGod++;
        }
    }

    void OnTriggerExit2D(Collider2D coll)
    {
        //离开避难中心的轨迹了
        if (coll.gameObject.name== "ShelterCenter")
        {
            isGod--;
        }
    }
}
