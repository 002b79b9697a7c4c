/*
 * Creates ten Drawline lines at Start, each just outside a random screen edge, and passes reset,
 * restart and first start on to all of them.
 */
using UnityEngine;

public class lineController : MonoBehaviour {

    float win_x;
    float win_y;
    public GameObject linePrefab;
      GameObject[] lineObject = new GameObject[10];
    Drawline dLine;



    // Use this for initialization
    void Start () {

        win_x = GlobalVariable.win_x;
        win_y = GlobalVariable.win_y;

        // The public methods read lineObject, so they rely on this having filled every slot first.
        lineInit();
    }

    public void resetline()
    {
        for (int i = 0; i < lineObject.Length; i++)
        {
            dLine = lineObject[i].GetComponent<Drawline>();
            dLine.resetdraw();
        }
    }

    public void restartline()
    {
        for (int i = 0; i < lineObject.Length; i++)
        {
            dLine = lineObject[i].GetComponent<Drawline>();
            dLine.restartdraw(); 
        }
    }

    public void startgametodraw()
    {
        for (int i = 0; i < lineObject.Length; i++)
        {
            dLine = lineObject[i].GetComponent<Drawline>();
            dLine.firststartdraw();
        }
    }

    void lineInit()
    {
        for (int i = 0; i < lineObject.Length; i++)
        {
            // Four equal ranges give each edge a 1/4 chance; points sit 0.1 outside the edge and 1
            // (horizontal) or 1.5 (vertical) in from the corners.
            int side = Random.Range(0, 80);
            float x;
            float y;
            if (side < 20)
            {
                x = -win_x - 0.1f;
                y = Random.Range(-win_y+1.5f, win_y-1.5f);
            }
            else if (side < 40)
            {
                x = Random.Range(-win_x + 1,win_x-1);
                y = win_y + 0.1f;
            }
            else if (side < 60)
            {
                x = Random.Range(-win_x + 1, win_x - 1);
                y = -win_y - 0.1f;
            }
            else
            {
                x = win_x + 0.1f;
                y = Random.Range(-win_y + 1.5f, win_y - 1.5f);
            }
            // Unrotated at first; Drawline sets the real angle before each show.
            lineObject[i] = Instantiate(linePrefab, new Vector3(x, y, 0) , Quaternion.identity);
        }
    }
}
