using UnityEngine;

/// <summary>
/// Makes a skull appear over and over: the first show comes after 5 s, and each hide resets it and,
/// while isStart is true, schedules the next show. unInvoke resets it and cancels any pending show.
/// </summary>
public class skullCtroller : MonoBehaviour {
    Animator anim;
    public bool isStart = true;

    // Use this for initialization
    void Start () {
        
        anim = GetComponent<Animator>();
        Invoke("show", 5);

    }

    void show ()
    {
        anim.SetTrigger("isShow");


        CancelInvoke("show");
    }

    void hide ()
    {
        
        anim.SetTrigger("reSet");
        if (isStart)
            startNextShow();

    }

    public void unInvoke ()
    {
        anim.SetTrigger("reSet");
        CancelInvoke("show");
    }

    public void startNextShow()
    {
        // Integer Random.Range excludes the maximum, so the delay is 3, 4 or 5 seconds.
        int time = Random.Range(3, 6);
        Invoke("show", time);
    }



}
