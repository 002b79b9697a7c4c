/*
 * Undoes buySth.show when this confirm object is clicked: resets the shown item's animator, turns
 * off the camera blur, restores buy, back, item and page-button input, clears both texts and hides
 * itself.
 */
using UnityEngine;
using UnityEngine.UI;
//点击物体，隐藏
public class HideThings : MonoBehaviour
{
private RapidBlurEffect rbe;
public Transform buyBtn;
public Transform backBtn;
public Transform things;
public Text nameText;
public Text thingsText;
public BoxCollider[] items;
public Transform[] pageBtn;
void Start()
{
rbe = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<RapidBlurEffect>();
}
void OnMouseDown()
 {
things.GetComponent<Animator>().SetTrigger("reSet");
rbe.enabled = false;
buyBtn.GetComponent<BoxCollider2D>().enabled = true;
backBtn.GetComponent<BoxCollider2D>().enabled = true;
for (int i = 0; i < 24; i++)
{
items[i].enabled = true;
}
pageBtn[0].GetComponent<pageBtn>().changePageEnable = true;
pageBtn[1].GetComponent<pageBtn>().changePageEnable = true;
nameText.text = string.Empty;
thingsText.text = string.Empty;
 gameObject.SetActive(false);
 // Adds back the 100 units that show subtracted, returning the item to its resting spot.
 things.transform.localPosition += new Vector3(100, 0, 0);
 }
}
