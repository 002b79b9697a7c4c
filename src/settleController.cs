using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The settle screen after a death: this run's time, the best time, the stars of the run; the time goes
/// to the ranking and the leaderboard, and every GlobalVariable.dietimeToShow-th settle shows an ad when
/// allowed. Its buttons go through btnEvent.
/// </summary>
public class settleController : MonoBehaviour {

    public Text timeText;
    public Text bestText;
    public Text starText;
    public Transform rankingLayer;
    TimeCount tCount;
    int dietimes = 0;

    void Start () {
        tCount = GameObject.Find("countLayer").GetComponent<TimeCount>();
    }

    void showSettle()
    {
        transform.position = new Vector3(0f, 0f, 0f);
        float best = PlayerPrefs.GetFloat("bestTime", 0f);
        if (tCount.times > best)
        {
            best = tCount.times;
            PlayerPrefs.SetFloat("bestTime", best);
        }
        timeText.text = tCount.times.ToString("F") + "s";
        bestText.text = best.ToString("F") + "s";
        starText.text = tCount.getstar + "";
        rankingLayer.GetComponent<rankLayer>().addRank(tCount.times);
        AndroidCall._instance.sendScore(tCount.times);

        dietimes++;
        if (dietimes >= GlobalVariable.dietimeToShow)
        {
            dietimes = 0;
            if (GlobalVariable.canShowAd)
            {
                AndroidCall._instance.showAd(0, 0);
            }
        }
    }
}
