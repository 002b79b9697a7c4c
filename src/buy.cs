using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The shop's buy button, acting on the selected item. Skins ItemBG1-6 are bought with stars (ItemBG1 is
/// owned from the start), ItemBG7-12 are the store's products 0-5; an owned skin is worn and its panel
/// shown. Items ItemBG13-24 show their panel. A bought skin is marked in PlayerPrefs "Skin" + number.
/// </summary>
public class buy : MonoBehaviour {

    public static buy _instance;
    /// <summary>
    /// What a payment is for: 1 a store skin, 3 no ads (NoAdEvent).
    /// </summary>
    public static int buyThings = 0;
    public buySth buysth;
    public Text starBallNumText;
    public int[] price = { 0, 30, 60, 100, 150, 200 };
    int payskin;
    GameObject player;

    void Awake () {
        _instance = this;
    }

    void Start () {
        player = GameObject.FindGameObjectWithTag("player");
    }

    void OnMouseDown()
    {
        string itemName = selectManager.selectNum.name;
        int item = int.Parse(itemName.Substring(6)) - 1;
        if (item >= 12)
        {
            buysth.show(12, itemName);
        }
        else if (item == 0 || PlayerPrefs.GetInt(strmsg.Skin + item, 0) == 1)
        {
            wear(item);
        }
        else if (item >= 6)
        {
            buyThings = 1;
            payskin = item;
            AndroidCall._instance.pay(1, item - 6, 0);
        }
        else if (PlayerPrefs.GetInt("StarBallNum", 0) >= price[item])
        {
            addStars(-price[item]);
            PlayerPrefs.SetInt(strmsg.Skin + item, 1);
            wear(item);
        }
        else
        {
            buysth.ShowInsufficient();
        }
    }

    void addStars(int count)
    {
        PlayerPrefs.SetInt("StarBallNum", PlayerPrefs.GetInt("StarBallNum", 0) + count);
        starBallNumText.text = PlayerPrefs.GetInt("StarBallNum", 0).ToString();
    }

    void wear(int skin)
    {
        PlayerPrefs.SetInt(strmsg.Skin, skin);
        player.GetComponent<SpriteRenderer>().sprite = player.GetComponent<PlayerController>().PiFu[skin];
        buysth.show(skin);
    }

    //支付回调："1"为成功
    public void OnPayCallBack(string resultCode)
    {
        if (resultCode == "1")
        {
            if (buyThings == 3)
            {
                NoAdEvent._instance.removeAd();
            }
            else if (buyThings == 1)
            {
                PlayerPrefs.SetInt(strmsg.Skin + payskin, 1);
                // ItemBG7-10 come with 200 stars, ItemBG11-12 with 400.
                addStars(payskin < 10 ? 200 : 400);
                wear(payskin);
            }
        }
        buyThings = 0;
    }
}
