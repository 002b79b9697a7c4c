using UnityEngine;

/// <summary>
/// Places one parked pickup every 5 s at a random spot on screen while the game state is 1. A parked
/// pickup waits at (-6, 0, -1), where PlayerController also puts a taken one.
/// </summary>
public class propsController : MonoBehaviour {

    public Transform[] props;
    float win_x;
    float win_y;

    void Start () {
        win_x = GlobalVariable.win_x;
        win_y = GlobalVariable.win_y;
    }

    public void startprop()
    {
        InvokeRepeating("createprop", 5f, 5f);
    }

    public void stopprop()
    {
        CancelInvoke("createprop");
        for (int i = 0; i < props.Length; i++)
        {
            props[i].position = new Vector3(-6.0f, 0.0f, -1.0f);
        }
    }

    void createprop()
    {
        if (GlobalVariable.GameState != gamestate.play)
        {
            CancelInvoke("createprop");
            return;
        }
        //从随机一个开始找收起的道具
        int start = Random.Range(0, props.Length);
        for (int i = 0; i < props.Length; i++)
        {
            Transform prop = props[(start + i) % props.Length];
            if (prop.position.x == -6.0f)
            {
                prop.position = new Vector3(Random.Range(-win_x + 0.5f, win_x - 0.5f), Random.Range(-win_y + 1f, win_y - 1f), -1f);
                return;
            }
        }
    }
}
