/*
 * Share button that picks its target from its GameObject name: twitter, wechat and facebook map to
 * shareTo codes 2, 0 and 1, and any other name does nothing.
 */
using UnityEngine;

public class ShareAllBtn : MonoBehaviour {

	void OnMouseDown(){
		if(transform.name == "twitter"){
			Debug.Log("twitter");
			AndroidCall._instance.shareTo(2);

		}else if(transform.name == "wechat"){
			Debug.Log("wechat");

			AndroidCall._instance.shareTo(0);
		}else if(transform.name == "facebook"){
			Debug.Log("facebook");

			AndroidCall._instance.shareTo(1);
		}
	}




}
