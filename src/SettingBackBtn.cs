/*
 * Releasing the mouse on this object moves the "setting" layer to (20, 20) and returns the main
 * layer and player to their positions near the origin.
 */
using UnityEngine;
using LitJson;

public class SettingBackBtn : MonoBehaviour {
	GameObject setting, mainLayer, player;	
	// Use this for initialization
	void Start () {
		setting = GameObject.Find ("setting");
		mainLayer = GameObject.Find ("mainLayer");
		player = GameObject.FindGameObjectWithTag ("player");
	}
	
	void OnMouseUp() {
		setting.transform.position = new Vector3 (20, 20, 0);
		mainLayer.transform.position = new Vector3 (0, 0, 0);
		player.transform.position = new Vector3 (0, -1f, 0);
	}
}
