/*
 * Fits the background to the screen, activates one random background from SR, and swaps in the sky
 * background on request.
 */
using UnityEngine;

public class BackgroundController : MonoBehaviour {

    public Transform[] SR;
    public Transform skybg;
    Transform originbg;
    float win_x;
    float win_y;
    float dev_x = 3.2f;
    float dev_y = 4.8f;
    // Use this for initialization
    void Start () {
        win_x = GlobalVariable.win_x;
        win_y = GlobalVariable.win_y;
        // Scales against design half-extents 3.2 × 4.8: a 3.6 × 6.4 view gives (1.125, 1.333).
        transform.localScale = new Vector3(win_x / dev_x, win_y / dev_y, 1);
        // This seeds UnityEngine.Random for every script, not only this one.
        Random.seed = System.DateTime.Now.Second;
        btnchangebg();
    }

    //按钮点击换背景
    public void btnchangebg()
    {
        int roll = Random.Range(0, 60);
        for (int i = 1; i <= SR.Length; i++)
        {
            // Picks the first i with roll ≤ 10·i: 0–10 → SR[0], 11–20 → SR[1], and so on; with six
            // entries every roll picks one.
            if (roll <= i*10)
            {
                if (originbg)
                {
                    originbg.gameObject.SetActive(false);
                }
                originbg = SR[i - 1];
                SR[i - 1].gameObject.SetActive(true);
                break;
            }
        }
    }

    //低分获得时换背景
    public void changebg()
    {
        // originbg stays recorded, so resetbg can bring the same background back.
        skybg.gameObject.SetActive(true);
        if (originbg)
        {
            originbg.gameObject.SetActive(false);
        }
    }

    public void resetbg()
    {
        skybg.gameObject.SetActive(false);
        if (originbg)
        {
            originbg.gameObject.SetActive(true);
        }
    }
}
