/*
 * Holds static values every script shares: sound flag, game state, screen half-extents set by
 * CameraFixed, language, ad flags, plus constant classes for states, languages, PlayerPrefs keys
 * and the analytics ids passed to DCAgent.
 */
using UnityEngine;

public class GlobalVariable
{
    public static int voice = 1;//1开0关
    /// <summary>
    /// Compared against the gamestate constants below.
    /// </summary>
    public static int GameState;    //状态变量0首页，1开始，2结算，3暂停
    public static float win_x;
    public static float win_y;
    public static int language = 2;
    /// <summary>
    /// Both ad fields keep these defaults until AndroidCall.getAdPermission overwrites them from
    /// the config JSON.
    /// </summary>
    public static bool canShowAd = false;
    public static int dietimeToShow = 10;
}

/// <summary>
/// PlayerController's names for the GlobalVariable.GameState values.
/// </summary>
enum GameState
{
    mainInterface = 0,
    gameStart = 1,
    gameoverSettle = 2
}

class gamestate
{
    public const int home = 0;
    public const int play = 1;
    public const int settle = 2;
    public const int pause = 3;
}

class languagetype
{
    public const int simplified_Chinese = 0;
    public const int traditional_Chinese = 1;
    public const int english = 2;
}

class strmsg
{
    public const string Achievement = "Achievement";
    public const string ShareTimes = "ShareTimes";
    public const string Skin = "Skin";
    public const string props = "props";
}

class dataeyeMsg
{
    /// <summary>
    /// Passed by AndroidCall and IOSCall to DCAgent.initWithAppIdAndChannelId.
    /// </summary>
    public const string appid = "YOUR_DATAEYE_APP_ID";
    public const string channelid = "google_play";
}
