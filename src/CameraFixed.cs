/*
 * Sizes the main orthographic camera to the screen, publishes the visible half-width and
 * half-height to GlobalVariable, and runs the start-up flow from loading screen to language choice
 * or main menu. Awake has to run before other scripts' Start, since they copy GlobalVariable.win_x
 * and win_y there; Unity runs every Awake of a loaded scene before any Start. The shake is static
 * state: shakeCamera arms it and Update plays it out, so only one shake runs at a time.
 */
using UnityEngine;

public class CameraFixed : MonoBehaviour
{

    public static CameraFixed _instance;

    static float shakeTime;
    float frameTime;
    Camera cam;
    static bool isshakeCamera = false;
    public float devWidth = 6.4f;
    public float devHeigth = 9.6f;//开发机比例
    public Transform loadingLayer;
    public Transform mainLayer;
    public Transform player;
    public GameObject story;
    public GameObject chooseLanguageLayer;
    float fps = 20;//特效频率
    static float shakeDelta = 0.005f;

    void Awake()
    {
        _instance = this;

        //自适配
        //本脚本的orthographicSize和UI的canvasScaler面板设置，共同决定
        float defautview = GetComponent<Camera>().orthographicSize;
        // World width shown at the current size. Example: 720×1280 at size 5 gives 0.5625 × 5 × 2
        // = 5.625, below 6.4, so the size becomes 6.4 / 1.125 ≈ 5.69 to keep the full design
        // width; wider screens use height / 200 instead.
        float viewWidth = ((float)Screen.width / Screen.height) * defautview * 2;
        if(viewWidth < devWidth)
        {
            defautview = devWidth / ((Screen.width / (float)Screen.height) * 2);
            GetComponent<Camera>().orthographicSize = defautview;
        }else
        {
            GetComponent<Camera>().orthographicSize = Screen.height / 200f;
        }
        // The camera sits at x = y = 0, so the top-right corner gives the half-extents other
        // scripts treat as the screen edges.
        Vector2 topRight = Camera.main.ScreenToWorldPoint(new Vector2(Screen.width, Screen.height));

        //全局变量
        GlobalVariable.win_x = topRight.x;
        GlobalVariable.win_y = topRight.y;
        GlobalVariable.language = PlayerPrefs.GetInt("Language", languagetype.english);
        
        // Main layer and player wait at x 20 behind the 3 s loading screen; loadingEnd moves them
        // to 0.
        loadingLayer.position = new Vector3(0, 0f, -4f);
        mainLayer.position = new Vector3(20f, 0f, 0f);
        player.position = new Vector3(20f, 0f, 0f);
        Invoke("loadingEnd", 3);
    }

    public void showStory()
    {
        // Marks the first run done, so later launches skip the language layer in loadingEnd.
        PlayerPrefs.SetInt("isFirstPlay", 1);
        story.transform.position -= new Vector3(100f, 0f, 0f);
        story.GetComponent<StartAnimation>().showAnimation();
        
    }

    void loadingEnd()
    {
        loadingLayer.position = new Vector3(-30f, 0f, -4f);
        int isFirstPlay = PlayerPrefs.GetInt("isFirstPlay", 0);
        if (isFirstPlay == 0)
        {
            chooseLanguageLayer.transform.position = new Vector3(0, 0f, 0f);
        }
        else
        {
            // canShowAd is set from the Android config callback, so it stays false if that reply
            // has not arrived yet.
            if (GlobalVariable.canShowAd == true)
            {
                AndroidCall._instance.showAd(0, 0);
            }
            mainLayer.position = new Vector3(0f, 0f, 0f);
            player.position = new Vector3(0f, 0f, 0f);
        }
    }

    void Start()
    {
        cam = GetComponent<Camera>();
        shakeTime = 0.0f;
        fps = 20f;
        frameTime = 0.03f;
        shakeDelta = 0.005f;
    }

    void Update()
    {
        if (isshakeCamera)
        {

            if (shakeTime > 0)
            {
                shakeTime -= Time.deltaTime;
                if (shakeTime <= 0f)
                {
                    // Puts the camera back at rest and restores the default values, so the next
                    // shake starts from the same timing.
                    transform.position = new Vector3(0f, 0f, -10f);
                    isshakeCamera = false;
                    shakeTime = 0f;
                    fps = 20f;
                    frameTime = 0.03f;
                    shakeDelta = 0.005f;
                }
                else
                {
                    frameTime += Time.deltaTime;
                    // With fps 20 the camera jumps to a new random offset about every 0.05 s; a
                    // 0.83 s shake gives roughly 16 jumps. Time.deltaTime is scaled, so a pause
                    // with timeScale 0 freezes the shake.
                    if (frameTime > 1.0 / fps)
                    {
                        frameTime = 0;
                        transform.position = new Vector3(Random.Range(-shakeDelta, shakeDelta), Random.Range(-shakeDelta, shakeDelta), -10f);
                    }
                }
            }
        }
    }

    //启动震动，上锁
    public static void shakeCamera(float sTime, float sDelta)
    {
        // Ignored while a shake runs or outside play, so overlapping requests neither extend nor
        // replace the current one.
        if (!isshakeCamera && GlobalVariable.GameState == gamestate.play)
        {
            isshakeCamera = true;
            shakeTime = sTime;
            shakeDelta = sDelta;
        }
    }

}
