using UnityEngine;

//恢复购买列表：清除商店商品num（皮肤ItemBG num+7）的已购买标记，如同NoAdEvent.resetbuy之于去广告
public class reSetBuyEvent : MonoBehaviour {

    public static reSetBuyEvent _instance;

    void Awake () {
        _instance = this;
    }

    public void resetbuy(int num)
    {
        PlayerPrefs.SetInt(strmsg.Skin + (num + 6), 0);
    }
}
