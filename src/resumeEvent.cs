/*
 * Resume button on the pause layer: on release while paused, restores play, removes the blur,
 * resets timeScale, hides the layer, restores the pause sprite and reverses pauseEvent's button
 * shift.
 */
using UnityEngine;

public class resumeEvent : MonoBehaviour {

    float win_y;
    public GameObject pause;
    SpriteRenderer SR;
    public Sprite pauseRender;
    RapidBlurEffect rbe;

    void Start () {
        win_y = GlobalVariable.win_y;
        SR = pause.GetComponent<SpriteRenderer>();
        rbe = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<RapidBlurEffect>();
    }
    
    void OnMouseUp()
    {
        if (GlobalVariable.GameState == gamestate.pause)
        {
            GlobalVariable.GameState = gamestate.play;
            rbe.enabled = false;
            Time.timeScale = 1;
            transform.parent.position = new Vector3(-15f, 0f, -1f);
            SR.sprite = pauseRender;
            // Subtracts the same offset pauseEvent added, returning the button to its play
            // position.
            pause.transform.position -= new Vector3(2.6f, win_y - 3f, 0);
        }
    }
}
