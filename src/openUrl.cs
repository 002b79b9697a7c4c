/*
 * A click opens one web page for an object named "Servive" and another for one named "Privacy";
 * any other name does nothing.
 */
using UnityEngine;

public class openUrl : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	
	private void OnMouseDown() {
		if (transform.name == "Servive") {
			Application.OpenURL("http://www.studio.example/contact.html");
		}else if (transform.name == "Privacy") {
			Application.OpenURL("http://www.studio.example/privacy.html");
		}
	}
}
