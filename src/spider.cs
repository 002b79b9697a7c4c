/*
 * Unlike magicGun and moraManeger, remove moves this object itself, not its parent, to y = 30 and
 * fires "reSet".
 */
using UnityEngine;

public class spider : MonoBehaviour {
    Animator animator;


    // Use this for initialization
    void Start () {
        animator = transform.GetComponent<Animator>();
    }


    public void remove ()
    {
        transform.position = new Vector3(0, 30, 0);
        animator.SetTrigger("reSet");
    }



}
