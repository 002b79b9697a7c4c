/*
 * Awake stores the latest instance in a static field. resetbuy sets the flag under strmsg.Skin
 * followed by product + 6 to 0, so product 3 gives Skin followed by 9.
 */
using UnityEngine;

//恢复购买列表：清除商店商品product（皮肤ItemBG product+7）的已购买标记，如同NoAdEvent.resetbuy之于去广告
public class reSetBuyEvent : MonoBehaviour {

    public static reSetBuyEvent _instance;

    void Awake () {
        _instance = this;
    }

    public void resetbuy(int product)
    {
        PlayerPrefs.SetInt(strmsg.Skin + (product + 6), 0);
    }
}
