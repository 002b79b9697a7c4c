/*
 * Handles clicks for many UI buttons from one script, choosing the action by the name of the
 * GameObject it sits on. Most menu buttons move a panel to the origin, the player to (20, 20) and
 * the main layer to (20, 0), out of view. skip reverses this for the story, and homeBtn returns
 * play to the main interface.
 */
using UnityEngine;
using LitJson;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class btnEvent : MonoBehaviour {

    GameObject shop;
    GameObject mainLayer;
    GameObject player;
    
    public Transform rankingLayer;

    public Transform bg;

    public Text starBallNumText;

	public bool isclick=false;
    GameObject setting;
    private RapidBlurEffect rbe;

    public GameObject story;
	public Transform shareLayer;

    void Start()
    {
        shop = GameObject.Find("shop");
        mainLayer = GameObject.Find("mainLayer");
        // Found by tag player; the menu actions park it at (20, 20), and PlayerController.resetPos
        // leaves it there because its x is 20.
        player = GameObject.FindGameObjectWithTag("player");

        setting = GameObject.Find("setting");
        rbe = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<RapidBlurEffect>();
    }
    /// <summary>
    /// 判断按钮是否被点击的函数
    /// </summary>
    void OnMouseDown()
    {
        // When bg is assigned, any click also changes the background, whatever the button's name.
        if (bg)
        {
            bg.GetComponent<BackgroundController>().btnchangebg();
        }

        if (transform.name == "shopBtn")
        {
            Debug.Log("shop");
            shop.transform.position = new Vector3(0f, 0f, 0f);
            player.transform.position = new Vector3(20f, 20f, 0f);
            mainLayer.transform.position = new Vector3(20f, 0f, 0f);

            // Refreshes the shop's star-ball count from PlayerPrefs each time the shop opens.
            starBallNumText.text = PlayerPrefs.GetInt("StarBallNum", 0).ToString();
        }
        else if (transform.name == "settingBtn")
        {
            Debug.Log("setting");

            // Turns on the camera blur behind the setting and ranking panels.
            rbe.enabled = true;

            setting.transform.position = new Vector3(0f, 0f, 0f);
            player.transform.position = new Vector3(20f, 20f, 0f);
            mainLayer.transform.position = new Vector3(20f, 0f, 0f);
        }
        else if (transform.name == "rankingList")
        {
            Debug.Log("ranking");

            rbe.enabled = true;

			rankingLayer.transform.position = new Vector3 (0f, 0f, 0f);
			//增加ranking层得show方法
			rankingLayer.GetComponent<rankLayer> ().writeRank ();
            player.transform.position = new Vector3(20f, 20f, 0f);
            mainLayer.transform.position = new Vector3(20f, 0f, 0f);
        }
        else if(transform.name=="animBtn")
        {
			// The story is shifted 100 units left here and 100 units right by skip, so each open
			// needs exactly one skip to put it back.
			story.transform.position -=new Vector3(100f,0,0);
            story.GetComponent<StartAnimation>().showAnimation();
            player.transform.position = new Vector3(20f, 20f, 0f);
            mainLayer.transform.position = new Vector3(20f, 0f, 0f);
        }
        else if (transform.name == "shareBtn")
        {
            Debug.Log("share");
			// The main-menu share sets isMain to true and the settle-screen share sets it to
			// false, each before calling move(0).
			shareLayer.GetComponent<ShareCtrollter>().isMain=true;
			shareLayer.GetComponent<ShareCtrollter>().move(0);
        }
        else if (transform.name == "skip")
        {

            story.transform.position += new Vector3(100f, 0f, 0);
            story.GetComponent<StartAnimation>().stopAnimation();
            story.GetComponent<StartAnimation>().stopMusic();
            // Puts the player and the main layer back at the origin.
            player.transform.position = new Vector3(0f, 0f, 0f);
            mainLayer.transform.position = new Vector3(0f, 0f, 0f);
        }
        else if (transform.name == "achievementBtn")
        {
            Debug.Log("achievement");

            AndroidCall._instance.showAchievement();
        }
        else if (transform.name == "homeBtn")
        {
            // Parks the settle layer; the round loops of PlayerController and mainLayer wait for state 0.
            transform.parent.position = new Vector3(-15f, -15f, 0f);
            GlobalVariable.GameState = (int)GameState.mainInterface;
        }
        else if (transform.name == "settleShareBtn")
        {
            shareLayer.GetComponent<ShareCtrollter>().isMain = false;
            shareLayer.GetComponent<ShareCtrollter>().move(0);
        }
        else if (transform.name == "settleRankBtn")
        {
            AndroidCall._instance.showRanking();
        }

    }

    void OnMouseUp()
    {
    }
}
