using UnityEngine;

/// <summary>
/// A pickup's effect: shown at the player, each show releasing after 5 s the one PlayerController.isGod
/// taken for it; parked at y 30 when the last one ends. gameoverreset parks it without releasing, since a
/// new round sets isGod to 0.
/// </summary>
public class skillEffect : MonoBehaviour {

    int covers;//还在的次数

    protected void showAt(Vector3 pos)
    {
        covers++;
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
        if (--covers == 0) park();
        PlayerController.isGod--;
    }

    public void gameoverreset()
    {
        CancelInvoke("endEffect");
        covers = 0;
        park();
    }

    void park()
    {
        transform.position = new Vector3(0, 30, 0);
        GetComponent<Animator>().SetTrigger("reSet");
    }
}
