/*
 * Bridges the game to the Android activity. Awake takes the current activity through JNI, starts
 * analytics, loads the share count and the five achievement flags, and asks the Java side for the
 * game config unless the "NoAd" flag is stored. Answers come back as string calls to
 * OnInitCallback and OnShareCallBack.
 */
using UnityEngine;
using LitJson;

public class AndroidCall : MonoBehaviour
{
    public static AndroidCall _instance;

    AndroidJavaObject ajo = null;
    int sharetime;
    string[] Achievement_arr = new string[5];

    void Awake()
    {
        _instance = this;
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        ajo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        DCAgent.setReportMode(DCReportMode.DC_DEFAULT);
        DCAgent.getInstance().initWithAppIdAndChannelId(dataeyeMsg.appid, dataeyeMsg.channelid);
        sharetime = PlayerPrefs.GetInt(strmsg.ShareTimes, 0);
        // Stored as a comma list of five "0"/"1" flags; index 4 is the share achievement.
        Achievement_arr = PlayerPrefs.GetString(strmsg.Achievement, "0,0,0,0,0").Split(',');
        if (PlayerPrefs.GetInt("NoAd", 0) == 0)
        {
            initGameConfig();
        }
    }

    public void initGameConfig()
    {
        ajo.CallStatic("initGameConfig");
    }

    public void OnInitCallback(string jsonStr)//android回调函数
    {
        if (jsonStr == null)
        {
            return;
        }
        JsonData jd = JsonMapper.ToObject(jsonStr);
        getAdPermission(jd);
    }

    void getAdPermission(JsonData jd)
    {
        // ToLower makes "True" count too; any value other than true or false leaves canShowAd as
        // it was.
        string canShowAd = jd["canShowAd"].ToString().ToLower();
        if (canShowAd.Equals("true"))
        {
            GlobalVariable.canShowAd = true;
        }
        else if (canShowAd.Equals("false"))
        {
            GlobalVariable.canShowAd = false;
        }
        string deadCount = jd["deadCountPopAd"].ToString().ToLower();
        // int.Parse throws if the value is not a plain integer, and then dietimeToShow keeps its
        // old value.
        GlobalVariable.dietimeToShow = int.Parse(deadCount);
    }


    /*-----------------android通用call方法------------------*/
    //发起支付
    public void pay(int count, int productId, int productType)
    {
        ajo.Call("pay", new object[] { count, productId, productType, 2 });
    }

    //显示广告
    public void showAd(int type, int pos)
    {
        // CallStatic on the activity object calls a static Java method of the activity's class.
        ajo.CallStatic("showAds", new object[] { type, pos });
    }
    //显示广告

    //设置成就
    public void setAchievement(int id)
    {
        ajo.Call("setAchievement", new object[] { id });
    }
    //设置成就

    //打开成就UI界面
    public void showAchievement()
    {
        ajo.Call("showAchievement", new object[] { 2 });
    }
    //打开成就UI界面

    //分享内容
    public void shareTo(int platform)
    {
        ajo.Call("shareTo", new object[] { platform, 2 });
    }
    //分享内容

    //排行榜
    public void sendScore(float score)
    {
        ajo.Call("sendScore", new object[] { score });
    }

    public void showRanking()
    {
        ajo.Call("showRanking");
    }
    //排行榜

    /*-----------------android通用call方法---end---------------*/

    //android回调方法

    public void OnShareCallBack(string status)
    {
        // "1" counts a share; "0" and "-1" are accepted and change nothing.
        if (status.Equals("1"))
        {
            sharetime++;
            // The count keeps rising past 5, so the achievement fires at most once, on the fifth
            // success, while its flag is still 0.
            if (sharetime == 5 && Achievement_arr[4].Equals("0"))
            {
                setAchievement(4);
                Achievement_arr[4] = "1";
                string modifyAchievement = Achievement_arr[0];
                for (int i = 1; i < Achievement_arr.Length; i++)
                {
                    // Rebuilds the stored list, e.g. "0,0,0,0,1" after this unlock.
                    modifyAchievement = modifyAchievement + "," + Achievement_arr[i];
                }
                PlayerPrefs.SetString(strmsg.Achievement, modifyAchievement);
            }
            PlayerPrefs.SetInt(strmsg.ShareTimes, sharetime);
        }
        else if (status.Equals("0"))
        {

        }
        else if (status.Equals("-1"))
        {

        }
    }

}
