/*
 * A click shows this button's page and hides the other one, unless changePageEnable has been
 * turned off.
 */
using UnityEngine;

//商店翻页：显示自己那一页（皮肤ItemBG1-12或道具ItemBG13-24），说明面板打开时不能翻页
public class pageBtn : MonoBehaviour {

    public bool changePageEnable = true;
    public GameObject page;
    public GameObject otherPage;

    void OnMouseDown()
    {
        if (changePageEnable)
        {
            page.SetActive(true);
            otherPage.SetActive(false);
        }
    }
}
