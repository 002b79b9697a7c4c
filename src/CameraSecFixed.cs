/*
 * Applies the same width-keeping orthographic sizing as CameraFixed to another camera, without
 * touching the shared globals or the shake state.
 */
using UnityEngine;

public class CameraSecFixed : MonoBehaviour
{
    public float devWidth = 6.4f;

    void Awake()
    {
        //自适配
        //本脚本的orthographicSize和UI的canvasScaler面板设置，共同决定
        float defautview = GetComponent<Camera>().orthographicSize;
        float viewWidth = ((float)Screen.width / Screen.height) * defautview * 2;
        if (viewWidth < devWidth)
        {
            defautview = devWidth / ((Screen.width / (float)Screen.height) * 2);
            GetComponent<Camera>().orthographicSize = defautview;
        }
        else
        {
            GetComponent<Camera>().orthographicSize = Screen.height / 200f;
        }
    }
}
