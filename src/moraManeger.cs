/*
 * remove parks the parent at y = 30 and fires "reSet" on the Animator, which Start fetches.
 */
using UnityEngine;

public class moraManeger : MonoBehaviour {

	Animator animator;
	// Use this for initialization
	void Start () {
		animator = transform.GetComponent<Animator>();	
	}


	public void remove ()
    {
        transform.parent.transform.position = new Vector3(0, 30, 0);
        animator.SetTrigger("reSet");
    }




}
