/*
 * Every 15 s after a start delay, triggers one full-screen effect tagged "fullScreen" and moves
 * its parent to the origin; the reset methods park all parents at y 30.
 */
using UnityEngine;
using System;

public class fullScreenController : MonoBehaviour
{

    GameObject[] fullScreen;
    Animator fullAnimator;

    void Start()
    {
        // Found once here; FindGameObjectsWithTag returns only active objects.
        fullScreen = GameObject.FindGameObjectsWithTag("fullScreen");
    }

    public void stopnewaction()
    {
        CancelInvoke("startFullScreenAction");
    }

    void startFullScreenAction()
    {
        int index = UnityEngine.Random.Range(0, 70);
        for (int i = 1; i <= fullScreen.Length; i++)
        {
            // index runs 0–69 and the first i with index ≤ 10·i wins: with seven objects 0–10
            // selects the first; with fewer, the higher rolls show nothing that round.
            if (index <= i * 10)
            {
                fullAnimator = fullScreen[i - 1].GetComponent<Animator>();
                fullAnimator.SetTrigger("isShow");
                fullScreen[i - 1].transform.parent.position = new Vector3(0, 0, 0);
                break;
            }
        }
    }

    public void resetfullscreenPos()
    {
        for (int i = 1; i <= fullScreen.Length; i++)
        {
            fullScreen[i - 1].transform.parent.position = new Vector3(0f, 30f, 0);
        }
    }

    public void resetFullScreen()
    {
        CancelInvoke("startFullScreenAction");
        for (int i = 1; i <= fullScreen.Length; i++)
        {
            fullScreen[i - 1].transform.parent.position = new Vector3(0f, 30f, 0);
        }
    }

    public void restartFullScreen()
    {
        // First effect after 15 s on a restart, after 20 s on the first start, then every 15 s.
        InvokeRepeating("startFullScreenAction", 15.0f, 15f);
    }

    public void firstFullScreen()
    {
        InvokeRepeating("startFullScreenAction", 20f, 15f);
    }
}
