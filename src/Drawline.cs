/*
 * Drives one flash line that lineController places just outside a screen edge. Every 3 s, draw has
 * a 60% chance to pick an end point on another edge, turn the line toward it, set its width and,
 * after a random 0–1 s delay, fire the animator's "isShow" trigger. The line never moves, so each
 * pick is made from the edge it was spawned on. The collider is turned on and off only through the
 * public StartCollider and stopCollider methods.
 */
using UnityEngine;

public class Drawline : MonoBehaviour
{

    float win_x;
    float win_y;
    float ex;
    float ey;
    float lineWidth = 0.05f;
    Animator lineAnimator;
    BoxCollider2D linecollider;

    void Start()
    {
        win_x = GlobalVariable.win_x;
        win_y = GlobalVariable.win_y;
        linecollider = GetComponent<BoxCollider2D>();
        lineAnimator = GetComponent<Animator>();
    }
    /// <summary>
    /// side is 1 to 3, so each of the three branches has an equal chance; the point lands on one of
    /// the other three edges, 0.1 outside.
    /// </summary>
    void getDrawpoint()//设置线段目标位置
    {

        // Random.Range with ints excludes the upper bound, so side is 1, 2 or 3.
        int side = Random.Range(1, 4);
        if (transform.position.x > win_x)
        {
            if (side < 2)
            {
                // Coordinates along an edge stay 1 (horizontal) or 1.5 (vertical) short of one end
                // so the line does not aim right into a corner.
                ex = Random.Range(-win_x, win_x - 1);
                ey = win_y + 0.1f;
            }
            else if (side < 3)
            {
                ex = -win_x - 0.1f;
                ey = Random.Range(-win_y, win_y);
            }
            else
            {
                ex = Random.Range(-win_x, win_x - 1);
                ey = -win_y - 0.1f;
            }
        }
        else if (transform.position.x < -win_x)
        {
            if (side < 2)
            {
                ex = Random.Range(-win_x + 1, win_x);
                ey = -win_y - 0.1f;
            }
            else if (side < 3)
            {
                ex = win_x + 0.1f;
                ey = Random.Range(-win_y, win_y);
            }
            else
            {
                ex = Random.Range(-win_x + 1, win_x);
                ey = win_y + 0.1f;
            }
        }
        else if (transform.position.y > win_y)
        {
            if (side < 2)
            {
                ey = Random.Range(-win_y, win_y - 1.5f);
                ex = -win_x - 0.1f;
            }
            else if (side < 3)
            {
                ey = -win_y - 0.1f;
                ex = Random.Range(-win_x, win_x);
            }
            else
            {
                ey = Random.Range(-win_y, win_y - 1.5f);
                ex = win_x + 0.1f;
            }
        }
        else if (transform.position.y < -win_y)
        {
            if (side < 2)
            {
                ey = Random.Range(-win_y + 1.5f, win_y);
                ex = -win_x - 0.1f;
            }
            else if (side < 3)
            {
                ey = win_y + 0.1f;
                ex = Random.Range(-win_x, win_x);
            }
            else
            {
                ey = Random.Range(-win_y + 1.5f, win_y);
                // If the line sits inside the screen no branch matches and ex, ey keep their last
                // values, 0 at first, which aims at the centre.
                ex = win_x + 0.1f;
            }
        }

    }

    void changeAngle()//变换线段本身的角度
    {

        float dy = ey - transform.position.y;
        float dx = ex - transform.position.x;
        float angle = 0;
        if (dx != 0)
        {
            angle = Mathf.Atan(dy / dx);
        }
        // Same turn as the dotted line: local +Y faces (ex, ey). Example: from (−3.3, 0) to (3.3,
        // 2), atan(2 / 6.6) ≈ 16.9°, so the z angle is about 286.9.
        angle = 180 / (Mathf.PI / angle);
        if (dx > 0)
        {
            angle = angle - 90 + 360;
        }
        else if (dx < 0)
        {
            angle = angle + 90;
        }
        else if (dx == 0)
        {
            if (dy > 0)
            {
                angle = 0;
            }
            else if (dy < 0)
            {
                angle = 180;
            }
        }
        transform.localEulerAngles = new Vector3(0, 0, angle);
    }

    void draw()//开始一条flashline
    {
        // Rolls 0–59 of 0–99 start a flash; other ticks skip this 3 s cycle.
        int roll = Random.Range(0, 100);
        if (roll < 60)
        {
            lineWidth = 0.05f;
            getDrawpoint();
            changeAngle();
            // Only the x scale changes, so the sprite's length along local Y is kept.
            transform.localScale = new Vector3(lineWidth, 1, 1);


            float delay = Random.Range(0, 1.0f);
            Invoke("startShow", delay);
        }

    }

    void startShow()
    {
        lineAnimator.SetTrigger("isShow");
    }

    public void resetAnimate()
    {
        lineAnimator.SetTrigger("reSet");
    }

    public void StartCollider()
    {
        linecollider.enabled = true;
    }

    public void stopCollider()
    {
        linecollider.enabled = false;
    }

    public void resetdraw()
    {
        CancelInvoke("draw");
        CancelInvoke("startShow");
        linecollider.enabled = false;
        // Cancels the pending draw and show, disables the hit box and jumps the animator to its
        // "empty" state at once instead of waiting for a transition.
        lineAnimator.Play("empty");
    }

    public void restartdraw()
    {
        // First draw after 5 s on a restart and after 13.75 s on the first start, then every 3 s
        // in both cases.
        InvokeRepeating("draw", 5.0f, 3.0f);
    }

    public void firststartdraw()
    {
        InvokeRepeating("draw", 13.75f, 3.0f);
    }

}
