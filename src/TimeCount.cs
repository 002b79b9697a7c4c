/*
 * Runs the in-game counters for time, revives and stars. startCount loads the stored star total,
 * zeroes the round counters and starts the timer; removeCount hides the panel and saves stored
 * plus collected stars, and stopcount halts the timer. Start looks up the text components, so it
 * must have run before any other method here.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeCount : MonoBehaviour
{

    public GameObject countTime;
    Text timetext, rebirthtext, startext;
    float win_y;
    public int starnum = 0;
    public int getstar = 0;
    int rebirthnum = 0;
    public float times = 0;

    void Start()
    {
        win_y = GlobalVariable.win_y;
        Vector3 pos = transform.position;
        // Puts the panel 0.6 below the top edge taken from CameraFixed.
        pos.y = win_y - 0.6f;
        transform.position = pos;
        timetext = countTime.GetComponent<Text>();
        rebirthtext = GameObject.Find("Canvas/rebirthNum").GetComponent<Text>();
        startext = GameObject.Find("Canvas/starNum").GetComponent<Text>();
    }

    public void startCount(float startTime)
    {
        transform.parent.position = new Vector3(0f, 0f, 0f);
        starnum = PlayerPrefs.GetInt("StarBallNum", 0);
        getstar = 0;
        // The star text shows the lifetime total: stored stars plus those collected this round.
        startext.text = starnum + "";
        rebirthnum = 0;
        rebirthtext.text = rebirthnum + "";
        times = startTime;
        timetext.text = times + "";

        // Adds each frame's scaled time (the 0.01 s repeat runs at most once a frame), so pausing with
        // timeScale 0 also stops the timer.
        InvokeRepeating("addtime", 0, 0.01f);
    }

    public void removeCount()
    {
        transform.parent.position = new Vector3(-15f, 0f, 0f);
        // Does not stop the timer; stopcount has to be called for that.
        PlayerPrefs.SetInt("StarBallNum", starnum + getstar);
    }

    public void addRebirth()
    {
        rebirthnum++;
        rebirthtext.text = rebirthnum + "";
    }

    public void lessRebirth()
    {
        rebirthnum--;
        rebirthtext.text = rebirthnum + "";
    }

    public void addStar()
    {
        getstar++;
        startext.text = (starnum + getstar) + "";
    }

    public void stopcount()
    {
        CancelInvoke("addtime");
    }

    void addtime()
    {
        times = times + Time.deltaTime;
        // "F" gives two decimals, so 3.14159 shows as "3.14s".
        timetext.text = times.ToString("F") + "s";
    }

}
