/*
 * Bridges the game to iOS code linked into the app binary: Awake starts analytics and the purchase
 * manager, Pay buys only when the product check passes, and the callbacks pass purchase and
 * restore results on to the buy, reSetBuyEvent and NoAdEvent instances.
 */
using UnityEngine;
using System.Runtime.InteropServices;

public class IOSCall : MonoBehaviour
{
    public static IOSCall _instance;

    /// <summary>
    /// "__Internal" binds these externs to functions built into the app itself.
    /// </summary>
    [DllImport("__Internal")]
    private static extern void InitIAPManager();

    [DllImport("__Internal")]
    private static extern bool IsProductAvailable();

    [DllImport("__Internal")]
    private static extern void BuyProduct(int s);

    [DllImport("__Internal")]
    private static extern void ResumePurchase();

    void Awake()
    {
        _instance = this;
        DCAgent.setReportMode(DCReportMode.DC_DEFAULT);
        DCAgent.getInstance().initWithAppIdAndChannelId(dataeyeMsg.appid, dataeyeMsg.channelid);
        InitIAPManager();
    }

    public void Pay(int productId)
    {
        if (IsProductAvailable())
        {
            BuyProduct(productId);
        }
        else
        {
            Debug.Log("___________Cant buy___________");
        }
    }

    public void OnPayCallBack(string resultCode)
    {
        buy._instance.OnPayCallBack(resultCode);
    }

    //恢复购买
    public void _ResumePurchase()
    {
        ResumePurchase();
    }

    public void OnResumePurchaseCallBack(string resultCode)
    {
        // The restore result is underscore-separated codes, e.g. "0_3_7" restores items 0 and 3
        // and the no-ads purchase; other codes are ignored.
        string[] propCode = resultCode.Split('_');
        try
        {
            foreach (string e in propCode)
            {
                int code = int.Parse(e);
                if (code >= 0 && code <= 5)
                {
                    reSetBuyEvent._instance.resetbuy(code);
                }
                else if(code == 7)
                {
                    NoAdEvent._instance.resetbuy();
                }
            }
        }
        catch (System.Exception)
        {
            // A code that does not parse ends the loop, so in "2_x_7" only item 2 is restored.
            Debug.Log("error");
        }
    }
}
