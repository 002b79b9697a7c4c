/*
 * Slides the share panel vertically together with the layers behind it. move starts a timer that
 * calls moveIn or moveOut every 0.01 s until the panel passes its limit, and CancelInvoke then
 * stops it. On each step the panel moves 0.2, while the player and either the main or the settle
 * layer (chosen by isMain) move 0.35. The layers therefore travel further than the panel.
 */
using UnityEngine;

public class ShareCtrollter : MonoBehaviour {
    public Transform mainLayer;
    public Transform player;
    public Transform settleLayer;
    public bool isMain = true;

    public void moveOut()
    {
        if (transform.position.y >= -8)
        {
            // For example, starting from y = -2 the panel takes 31 steps to stop at about -8.2,
            // and the layers move 10.85 over those steps.
            transform.position -= new Vector3(0, 0.2f);

            if (isMain)
            {
                mainLayer.position -= new Vector3(0, 0.35f);

            }
            else
            {
                settleLayer.position -= new Vector3(0, 0.35f);
            }

            player.position -= new Vector3(0, 0.35f);
        }
        else
        {
            // CancelInvoke with no name cancels every Invoke on this component, which ends the
            // repeating step.
            CancelInvoke();
        }
    }

    public void moveIn()
    {
        if (transform.position.y <= -2)
        {
            transform.position += new Vector3(0, 0.2f);

            if (isMain)
            {
                mainLayer.position += new Vector3(0, 0.35f);

            }
            else
            {
                settleLayer.position += new Vector3(0, 0.35f);
            }

            player.position += new Vector3(0, 0.35f);
        }
        else
        {
            CancelInvoke();
        }
    }


    /// <summary>
    /// i == 0 slides in and any other value slides out; calling move again while a slide runs adds
    /// a second repeating timer.
    /// </summary>
    public void move(int i)
    {

        if (i == 0)
        {
            InvokeRepeating("moveIn", 0.01f, 0.01f);

        }
        else
        {
            InvokeRepeating("moveOut", 0.01f, 0.01f);
        }
    }
}
