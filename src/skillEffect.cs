using UnityEngine;

/// <summary>
/// A pickup's effect: shown at the player for 5 s, then parked at y 30, releasing the one
/// PlayerController.isGod taken for it. gameoverreset parks it without releasing, since a new round sets
/// isGod to 0.
/// </summary>
public class skillEffect : MonoBehaviour {

    protected void showAt(Vector3 pos)
    {
        transform.position = pos;
        GetComponent<Animator>().SetTrigger("isShow");
        Invoke("endEffect", 5f);
    }

    protected Vector3 playerPos()
    {
        return GameObject.FindGameObjectWithTag("player").transform.position;
    }

    void endEffect()
    {
        park();
        PlayerController.isGod--;
    }

    public void gameoverreset()
    {
        CancelInvoke("endEffect");
        park();
    }

    void park()
    {
        transform.position = new Vector3(0, 30, 0);
        GetComponent<Animator>().SetTrigger("reSet");
    }
}
