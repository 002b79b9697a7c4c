using UnityEngine;

/// <summary>
/// The shelter: first 10 s into a round, then every 15 s, it shows at a random spot for 5 s while the game
/// state is 1. PlayerController keeps the player invincible while inside it; parking it at y 30 ends
/// that through OnTriggerExit2D.
/// </summary>
public class ShelterCenter : MonoBehaviour {

    float win_x;
    float win_y;

    void Start () {
        win_x = GlobalVariable.win_x;
        win_y = GlobalVariable.win_y;
    }

    public void startShelterCenter()
    {
        InvokeRepeating("showShelter", 10f, 15f);
    }

    public void stopShelterCenter()
    {
        CancelInvoke();
        hideShelter();
    }

    void showShelter()
    {
        if (GlobalVariable.GameState != gamestate.play)
        {
            CancelInvoke("showShelter");
            return;
        }
        transform.position = new Vector3(Random.Range(-win_x + 1f, win_x - 1f), Random.Range(-win_y + 1.5f, win_y - 1.5f), 0);
        Invoke("hideShelter", 5f);
    }

    void hideShelter()
    {
        transform.position = new Vector3(0, 30, 0);
    }
}
