/*
 * Opens an item detail view: each show overload moves the chosen item 100 units left, plays its
 * isShow trigger, blurs the camera, locks the buy, back and page buttons plus half the item
 * colliders, and points the confirm button's HideThings at the item so clicking it reverses
 * everything.
 */
using UnityEngine;
public class buySth : MonoBehaviour
{
public GameObject[] things;
public Sprite[] props;
public Transform spr;
public GameObject confirmBtn;
public Transform buyBtn;
public Transform priceNum;
public Transform backBtn;
public int _tag;
public string _itemName;
private RapidBlurEffect rbe;
public BoxCollider[] items;
public Transform[] pageBtn;
public Transform starShop;
void Start()
{
rbe = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<RapidBlurEffect>();
}

public void show(int tag)
{
_tag = tag;
confirmBtn.SetActive(true);
things[tag].transform.localPosition -= new Vector3(100, 0, 0);
confirmBtn.GetComponent<HideThings>().things = things[tag].transform;
things[tag].GetComponent<Animator>().SetTrigger("isShow");
rbe.enabled = true;
buyBtn.GetComponent<BoxCollider2D>().enabled = false;
backBtn.GetComponent<BoxCollider2D>().enabled = false;
// Locks only items 0 to 11; the named overload locks 12 to 23, and HideThings unlocks all 24.
for (int i = 0; i < 12; i++)
 {
items[i].enabled = false;
 }
pageBtn[0].GetComponent<pageBtn>().changePageEnable = false;
pageBtn[1].GetComponent<pageBtn>().changePageEnable = false;
}
public void show(int tag, string itemName)
{
confirmBtn.SetActive(true);
confirmBtn.GetComponent<HideThings>().things = things[tag].transform;
_itemName = itemName;
// Unmatched names leave the sprite unchanged; for example "ItemBG13" picks props[6], while
// ItemBG15 to ItemBG20 pick props[0] to props[5].
if (itemName == "ItemBG15")
{
spr.GetComponent<SpriteRenderer>().sprite = props[0];
}
else if (itemName == "ItemBG16")
{
spr.GetComponent<SpriteRenderer>().sprite = props[1];
}
else if (itemName == "ItemBG17")
{
spr.GetComponent<SpriteRenderer>().sprite = props[2];
}
else if (itemName == "ItemBG18")
{
spr.GetComponent<SpriteRenderer>().sprite = props[3];
}
else if (itemName == "ItemBG19")
{
spr.GetComponent<SpriteRenderer>().sprite = props[4];
}
else if (itemName == "ItemBG20")
{
spr.GetComponent<SpriteRenderer>().sprite = props[5];
}
else if (itemName == "ItemBG13")
{
spr.GetComponent<SpriteRenderer>().sprite = props[6];
}
_tag = tag;
things[tag].transform.localPosition -= new Vector3(100, 0, 0);
things[tag].GetComponent<Animator>().SetTrigger("isShow");
rbe.enabled = true;
buyBtn.GetComponent<BoxCollider2D>().enabled = false;
backBtn.GetComponent<BoxCollider2D>().enabled = false;
for (int i = 12; i < 24; i++)
 {
items[i].enabled = false;
 }
pageBtn[0].GetComponent<pageBtn>().changePageEnable = false;
pageBtn[1].GetComponent<pageBtn>().changePageEnable = false;
}

/// <summary>
/// Only plays isShow on the star shop, buy button and price, leaving blur and locks untouched; the
/// buy button's animator is enabled first so its trigger can run.
/// </summary>
public void ShowInsufficient()
{
starShop.GetComponent<Animator>().SetTrigger("isShow");
buyBtn.GetComponent<Animator>().enabled = true;
buyBtn.GetComponent<Animator>().SetTrigger("isShow");
priceNum.GetComponent<Animator>().SetTrigger("isShow");
}
}
