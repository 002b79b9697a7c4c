/*
 * Remove-ads button placed half a unit below win_y, and pushed 1000 units right, off view,
 * whenever the "NoAd" preference is 1. A tap asks AndroidCall for a payment and sets buy.buyThings
 * to 3. removeAd stores the flag, hides the button and turns ads off, while resetbuy clears the
 * flag and puts the button back.
 */
using UnityEngine;

public class NoAdEvent : MonoBehaviour
{
    float win_y;
    public static NoAdEvent _instance;
    // Use this for initialization
    void Start()
    {
        _instance = this;
        win_y = GlobalVariable.win_y;
        transform.position = new Vector3(transform.position.x, win_y - 0.5f, transform.position.z);
        if(PlayerPrefs.GetInt("NoAd") == 1)
        {
            transform.position += new Vector3(1000, 0, 0);
        }
    }

    void OnMouseDown()
    {
        Debug.Log("NoAd");
        AndroidCall._instance.pay(1, 7, 0);
        buy.buyThings = 3;
    }


    public void removeAd()
    {
        PlayerPrefs.SetInt("NoAd", 1);
        transform.position += new Vector3(1000, 0, 0);
        GlobalVariable.canShowAd = false;
    }

    public void resetbuy()
    {
        PlayerPrefs.SetInt("NoAd", 0);
        // This restores a fixed local position instead of undoing the 1000-unit shift, so it works
        // however many times removeAd ran.
        transform.localPosition = new Vector3(-2.62f, win_y - 0.5f, -1);
    }
}
