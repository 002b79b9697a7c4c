using UnityEngine;

/// <summary>
/// The star sky stage: the sky background, 5 star balls and 3 no-star balls falling from the top for
/// 10 s. A taken ball (parked by PlayerController at x -7) or a fallen one comes back at the top.
/// </summary>
public class screenswitchController : MonoBehaviour {

    public GameObject starballPrefab;
    public GameObject nostarballPrefab;
    public Transform bg;
    GameObject player;
    Transform[] balls = new Transform[8];
    float win_x;
    float win_y;
    float speed = 3f;//下落速度

    void Start () {
        win_x = GlobalVariable.win_x;
        win_y = GlobalVariable.win_y;
        player = GameObject.FindGameObjectWithTag("player");
        for (int i = 0; i < balls.Length; i++)
        {
            GameObject prefab = i < 5 ? starballPrefab : nostarballPrefab;
            balls[i] = Instantiate(prefab, new Vector3(-7.0f, 0.0f, -1.0f), Quaternion.identity).transform;
        }
    }

    // PlayerController reads the pickup's place after it sends this, and sceneswitchin parks the pickup,
    // so the stage starts a frame later.
    void startswitch()
    {
        Invoke("switchin", 0.01f);
    }

    void switchin()
    {
        player.SendMessage("sceneswitchin");
        bg.GetComponent<BackgroundController>().changebg();
        for (int i = 0; i < balls.Length; i++)
        {
            toTop(balls[i]);
        }
        InvokeRepeating("moveball", 0, 0.01f);
        Invoke("switchout", 10f);
    }

    void moveball()
    {
        for (int i = 0; i < balls.Length; i++)
        {
            if (balls[i].position.x == -7.0f || balls[i].position.y < -win_y - 0.5f)
            {
                toTop(balls[i]);
            }
            else
            {
                balls[i].position -= new Vector3(0, speed * Time.deltaTime, 0);
            }
        }
    }

    void toTop(Transform ball)
    {
        ball.position = new Vector3(Random.Range(-win_x + 0.3f, win_x - 0.3f), win_y + Random.Range(0.5f, win_y), -1.0f);
    }

    void switchout()
    {
        stopballmove();
        bg.GetComponent<BackgroundController>().resetbg();
        player.SendMessage("sceneswitchout");
    }

    void cancleout()
    {
        CancelInvoke("switchout");
        bg.GetComponent<BackgroundController>().resetbg();
    }

    void stopballmove()
    {
        CancelInvoke("moveball");
        for (int i = 0; i < balls.Length; i++)
        {
            balls[i].position = new Vector3(-7.0f, 0.0f, -1.0f);
        }
    }
}
