/*
 * Fires the "reSet" trigger on its own Animator when stopShake runs.
 */
using UnityEngine;

public class StopShakeStar : MonoBehaviour
{
    void stopShake()
    {
        GetComponent<Animator>().SetTrigger("reSet");
    }
}
