/*
 * Public hooks on a spark effect: one starts a 0.83 s camera shake of ±0.03, the other parks the
 * parent at y 30 and fires the animator's "reSet" trigger.
 */
using UnityEngine;

public class SparkController : MonoBehaviour {

    Animator animator;

    void Start () {
        animator = GetComponent<Animator>();
    }

    public void shakeCamera()
    {
        CameraFixed.shakeCamera(0.83f, 0.03f);
    }

    public void removefire()
    {
        transform.parent.position = new Vector3(0, 30, 0);
        animator.SetTrigger("reSet");
    }
}
