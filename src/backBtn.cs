/*
 * Back button used by several panels, where the GameObject name decides what it closes. Start
 * finds the panels by name and the player by tag, places every button except the share one near
 * the bottom, and takes the camera's RapidBlurEffect. On release it first lets the background
 * controller change the background, if bg is set. It then parks the closing panel, returns the
 * main layer and the player to the origin, and turns the blur off. The team button goes back to
 * settings instead, and the share button slides the share layer out.
 */
using UnityEngine;

public class backBtn : MonoBehaviour {
    GameObject setting;
    GameObject shop;
    GameObject mainLayer;
    GameObject player;
    GameObject teamLayer;
    public Transform bg;

    RapidBlurEffect rbe;


    GameObject shareLayer;
    // Use this for initialization
    void Start () {
        // GameObject.Find sees only active objects, so a panel inactive at Start leaves its field
        // null for the branch that uses it.
        teamLayer = GameObject.Find("teamLayer");
        setting = GameObject.Find("setting");

        shop = GameObject.Find("shop");
        mainLayer = GameObject.Find("mainLayer");
        shareLayer = GameObject.Find("shareLayer");

        player = GameObject.FindGameObjectWithTag("player");

        float win_y = GlobalVariable.win_y;
        if (transform.name != "shareBackBtn")
        {
            // Height is -win_y plus 10% of win_y, so win_y = 5 gives y = -4.5.
            transform.position = new Vector3(transform.position.x, -win_y + win_y * 0.1f, -1);
        }
        
        rbe = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<RapidBlurEffect>();


    }

    void OnMouseUp(){

        if (bg)
        {
            bg.GetComponent<BackgroundController>().btnchangebg();
        }

        if(transform.name == "ShopBackBtn"){
			shop.transform.position = new Vector3(20,20,0);
			mainLayer.transform.position = new Vector3(0,0,0);
			player.transform.position = new Vector3(0,0,0);
            rbe.enabled = false;
        } else if (transform.name == "SettingBackBtn")
        {
            setting.transform.position = new Vector3(20, 20, 0);
            mainLayer.transform.position = new Vector3(0, 0, 0);
            player.transform.position = new Vector3(0, 0, 0);
            rbe.enabled = false;
        }
        else if (transform.name == "TeamBackBtn")
        {
            // This only swaps the team layer for settings, leaving the blur and the main layer as
            // they are.
            setting.transform.position = new Vector3(0, 0, 0);
            teamLayer.transform.position = new Vector3(20, 20, 0);
        }
        else if (transform.name == "back")
        {
            transform.parent.position = new Vector3(-15, -15, 0);
            mainLayer.transform.position = new Vector3(0, 0, 0);
            player.transform.position = new Vector3(0, 0, 0);
            rbe.enabled = false;
        }else if(transform.name == "shareBackBtn"){
            // move(1) slides the layer out, which needs a ShareCtrollter on shareLayer.
            shareLayer.GetComponent<ShareCtrollter>().move(1);
        }
	}
}
