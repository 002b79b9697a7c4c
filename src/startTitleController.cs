/*
 * Fades the title sprite's alpha to zero over a given time, and sets it back to full on reset.
 */
using UnityEngine;

//主界面的开始提示：开局时淡出，回到主界面时重新显示
public class startTitleController : MonoBehaviour {

    SpriteRenderer sr;
    float fadeStep;

    void Start () {
        sr = GetComponent<SpriteRenderer>();
    }

    public void hideTitle(float time)
    {
        // The step per 0.01 s tick: a time of 2 gives 0.005, so 200 ticks reach zero.
        fadeStep = 0.01f / time;
        InvokeRepeating("fade", 0, 0.01f);
    }

    void fade()
    {
        Color c = sr.color;
        c.a -= fadeStep;
        if (c.a <= 0)
        {
            c.a = 0;
            CancelInvoke("fade");
        }
        sr.color = c;
    }

    public void resetPos()
    {
        // Cancelling first keeps a running fade from lowering the restored alpha again.
        CancelInvoke("fade");
        Color c = sr.color;
        c.a = 1;
        sr.color = c;
    }
}
