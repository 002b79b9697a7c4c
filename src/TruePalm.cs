/*
 * Hook that parks the hand effect's parent at y 30 and fires the animator's "reSet" trigger.
 */
using UnityEngine;

public class TruePalm : MonoBehaviour {

    Animator handAnimator;
    
	void Start () {
        handAnimator = GetComponent<Animator>();
    }
    
    public void removePalm()
    {
        transform.parent.position = new Vector3(0, 30, 0);
        handAnimator.SetTrigger("reSet");
    }
}
