/*
 * Pause button placed 0.6 above the bottom edge. A tap during play pauses: blur on, timeScale 0,
 * back sprite, pause layer in front, button shifted up. A tap while paused ends the round through
 * the player and undoes those changes.
 */
using UnityEngine;

public class pauseEvent : MonoBehaviour {

    float win_y;
    SpriteRenderer SR;
    public GameObject pauseLayer;
    public Sprite backRender;
    public Sprite pauseRender;
    PlayerController player;
    RapidBlurEffect rbe;

    void Start () {
        win_y = GlobalVariable.win_y;
        Vector3 pos = transform.position;
        pos.y = -win_y + 0.6f;
        transform.position = pos;
        SR = GetComponent<SpriteRenderer>();
        player = GameObject.FindGameObjectWithTag("player").GetComponent<PlayerController>();
        rbe = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<RapidBlurEffect>();
    }
    
    void OnMouseDown()
    {
        if (GlobalVariable.GameState == gamestate.play)
        {
            GlobalVariable.GameState = gamestate.pause;
            rbe.enabled = true;
            // timeScale 0 makes Time.deltaTime 0, which freezes the timer and the camera shake.
            Time.timeScale = 0;
            SR.sprite = backRender;
            pauseLayer.transform.position = new Vector3(0f, 0f, -2f);
            // The shift by (2.6, win_y − 3) is undone either here or by resumeEvent, so each pause
            // has to end through one of the two.
            transform.position += new Vector3(2.6f, win_y - 3f, 0);

        }else if (GlobalVariable.GameState == gamestate.pause)
        {
            GlobalVariable.GameState = gamestate.home;
            rbe.enabled = false;
            Time.timeScale = 1;
            pauseLayer.transform.position = new Vector3(-15f, 0f,-1f);
            SR.sprite = pauseRender;
            player.directGameOver();
            transform.position -= new Vector3(2.6f, win_y - 3f, 0);

        }
    }
}
