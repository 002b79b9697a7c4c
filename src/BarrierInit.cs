using UnityEngine;

/// <summary>
/// Shows one parked barrier every 3 s at a random spot while the game state is 1, and starts the dotted
/// lines. Barriers are the spiders and one hourglass made from its prefab, so it is named
/// "Hourglass(Clone)"; a parked barrier waits at y 30, where spider.remove puts it.
/// </summary>
public class BarrierInit : MonoBehaviour {

    public GameObject[] spiders;
    public GameObject hourglassPrefab;
    public DottedLineController[] dottedLines;
    GameObject[] barriers;
    float win_x;
    float win_y;

    void Start () {
        win_x = GlobalVariable.win_x;
        win_y = GlobalVariable.win_y;
        barriers = new GameObject[spiders.Length + 1];
        spiders.CopyTo(barriers, 0);
        barriers[spiders.Length] = Instantiate(hourglassPrefab, new Vector3(0, 30, 0), Quaternion.identity);
    }

    public void startgamebarrier()
    {
        InvokeRepeating("showbarrier", 3f, 3f);
        for (int i = 0; i < dottedLines.Length; i++)
        {
            dottedLines[i].firstLine();
        }
    }

    public void restartbarrier()
    {
        InvokeRepeating("showbarrier", 3f, 3f);
        for (int i = 0; i < dottedLines.Length; i++)
        {
            dottedLines[i].restartLine();
        }
    }

    public void resetbarrier()
    {
        CancelInvoke("showbarrier");
        for (int i = 0; i < barriers.Length; i++)
        {
            barriers[i].transform.position = new Vector3(0, 30, 0);
            barriers[i].GetComponent<Animator>().SetTrigger("reSet");
        }
        for (int i = 0; i < dottedLines.Length; i++)
        {
            dottedLines[i].resetDottedLine();
        }
    }

    void showbarrier()
    {
        if (GlobalVariable.GameState != gamestate.play)
        {
            CancelInvoke("showbarrier");
            return;
        }
        int start = Random.Range(0, barriers.Length);
        for (int i = 0; i < barriers.Length; i++)
        {
            GameObject barrier = barriers[(start + i) % barriers.Length];
            if (barrier.transform.position.y == 30)
            {
                barrier.transform.position = new Vector3(Random.Range(-win_x + 0.5f, win_x - 0.5f), Random.Range(-win_y + 1f, win_y - 1f), 0);
                barrier.GetComponent<Animator>().SetTrigger("isShow");
                return;
            }
        }
    }
}
