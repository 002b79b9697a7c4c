/*
 * Sends one dotted segment across the screen during play: it starts just outside a random edge,
 * faces the opposite edge and slides there at one unit per second, then waits 3.5 s and may start
 * again. The iscanMove → moveLine chain ends whenever the state is not play; restartLine and
 * firstLine begin it again and resetDottedLine stops it.
 */
using UnityEngine;

public class DottedLineController : MonoBehaviour {

    float win_x;
    float win_y;
    float tx;
    float ty;
    float halfLength = 5.3f;//线段的1/2长度
    float speed = 1;//线段移动速度

    void Start () {
        win_x = GlobalVariable.win_x;
        win_y = GlobalVariable.win_y;

    }

    void initPos()//设定线段初始位置
    {
        // Four equal ranges of 20 give each edge a 1/4 chance; the extra halfLength + 0.1 keeps
        // the whole segment hidden, and the along-edge coordinate stays in the middle half of that
        // edge.
        int side = Random.Range(0, 80);
        float x;
        float y;
        if (side < 20)
        {
            x = -win_x - halfLength - 0.1f;
            y = Random.Range(-win_y / 2, win_y / 2);
        }
        else if (side < 40)
        {
            x = Random.Range(-win_x / 2, win_x / 2);
            y = win_y + halfLength + 0.1f;
        }
        else if (side < 60)
        {
            x = Random.Range(-win_x / 2, win_x / 2);
            y = -win_y - halfLength - 0.1f;
        }
        else
        {
            x = win_x + halfLength + 0.1f;
            y = Random.Range(-win_y / 2, win_y / 2);
        }
        transform.position = new Vector3(x, y, 0);
    }

    void targetPos()//设定目标位置
    {
        if (transform.position.x > win_x)
        {
            // The target is 0.3 beyond the far edge while moveLine stops at 0.2, so the segment
            // leaves its bounds and stops before MoveTowards reaches the target. A start inside
            // the screen matches no branch and keeps the old target.
            tx = -win_x - halfLength - 0.3f;
            ty = Random.Range(-win_y, win_y);
        }
        else if (transform.position.x < -win_x)
        {
            tx = win_x + halfLength + 0.3f;
            ty = Random.Range(-win_y, win_y);
        }else if (transform.position.y > win_y)
        {
            ty = -win_y - halfLength - 0.3f;
            tx = Random.Range(-win_x, win_x);
        }else if (transform.position.y < -win_y)
        {
            ty = win_y + halfLength + 0.3f;
            tx = Random.Range(-win_x, win_x);
        }
    }

    void changeAngle()//变换线段自身的朝向
    {

        float dy = ty - transform.position.y;
        float dx = tx - transform.position.x;
        float angle = 0;
        if (dx != 0)
        {
            angle = Mathf.Atan(dy / dx);
        }
        // Converts radians to degrees; when dx is 0 this divides by zero, and the branch below
        // then overwrites the result.
        angle = 180 / (Mathf.PI / angle);
        // The angle turns local +Y toward the target. Example: target straight right (dy 0, dx >
        // 0) gives 0 − 90 + 360 = 270, and 270° points +Y along +x.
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

    void iscanMove()//判断线段是否可以移动
    {
        if (GlobalVariable.GameState == gamestate.play)
        {
            // Rolls 0–5 of 0–7 launch a pass (a 3/4 chance); otherwise it tries again in 3.5 s.
            int roll = Random.Range(0, 8);
            if (roll < 6)
            {
                initPos();
                targetPos();
                changeAngle();
                // A 0.01 s repeat fires at most once per frame; the step uses Time.deltaTime, so
                // speed stays in units per second.
                InvokeRepeating("moveLine", 0, 0.01f);
            }
            else
            {
                Invoke("iscanMove", 3.5f);
            }
        }
    }

    void moveLine()//线段移动
    {
        if (transform.position.x <= win_x + halfLength + 0.2f && transform.position.x >= -win_x - halfLength - 0.2f
                && transform.position.y <= win_y + halfLength + 0.2f && transform.position.y >= -win_y - halfLength - 0.2f)
        {
            transform.position = Vector3.MoveTowards(transform.position, new Vector3(tx, ty, 0), Time.deltaTime * speed);
        }
        else
        {
            // Once out of bounds the pass ends, and the next try is only queued while still in
            // play.
            CancelInvoke("moveLine");
            if (GlobalVariable.GameState == gamestate.play)
            {
                Invoke("iscanMove", 3.5f);
            }
        }
    }

    public void resetDottedLine()
    {
        CancelInvoke("moveLine");
        CancelInvoke("iscanMove");
        // Parks the segment at a fresh hidden start so it is out of view until the next pass.
        initPos();
    }

    public void restartLine()
    {

        Invoke("iscanMove", 3.5f);
    }

    public void firstLine()
    {
        Invoke("iscanMove", 7.5f);
    }
}
