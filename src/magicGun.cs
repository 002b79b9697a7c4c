/*
 * Animated effect: shakeCamera runs CameraFixed.shakeCamera(1, 0.03f), and remove parks the parent
 * at y = 30 and fires the "reSet" trigger. Start must run before remove.
 */
using UnityEngine;

public class magicGun : MonoBehaviour {

	Animator animator;
	// Use this for initialization
	void Start () {
        animator = transform.GetComponent<Animator>();
    }


    public void shakeCamera ()
    {
        CameraFixed.shakeCamera(1, 0.03f);
    }


    public void remove ()
    {
        transform.parent.position = new Vector3(0, 30, 0);
        animator.SetTrigger("reSet");
    }

    

}
