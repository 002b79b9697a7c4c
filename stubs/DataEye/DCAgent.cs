// Stand-in for the DataEye analytics SDK (a service, not rebuilt): it prints what it is given.
using UnityEngine;

public class DCAgent
{
    static DCAgent instance = new DCAgent();

    public static void setReportMode(DCReportMode mode)
    {
        Debug.Log("dataeye: report mode " + mode);
    }

    public static DCAgent getInstance()
    {
        return instance;
    }

    public void initWithAppIdAndChannelId(string appId, string channelId)
    {
        Debug.Log("dataeye: init " + appId + " " + channelId);
    }
}
