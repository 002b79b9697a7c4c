/*
 * A press moves teamLayer to the origin and this button's parent to x 30.
 */
using UnityEngine;
using LitJson;

public class teamBtnEvent : MonoBehaviour {
	public GameObject teamLayer;

	void OnMouseDown () {
		teamLayer.transform.position = new Vector3(0, 0, 0);
		transform.parent.position = new Vector3(30, 0, 0);
	}
}
