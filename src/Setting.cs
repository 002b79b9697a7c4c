/*
 * Keeps the "Slider" control, the tagged player's PlayerController sensitivity and the saved
 * "sensitivity" preference in step.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;

public class Setting : MonoBehaviour {
	GameObject slider;
	GameObject player;
	// Use this for initialization
	void Start () {
		slider = GameObject.Find ("Slider");

		player = GameObject.FindGameObjectWithTag ("player");
		// With no saved value, the slider's current value is used as the default, so it stays
		// unchanged.
		slider.GetComponent<Slider> ().value = PlayerPrefs.GetFloat("sensitivity",slider.GetComponent<Slider> ().value);

	}

	public void SetSensitivity() {
		player.GetComponent<PlayerController> ().sensitivity = slider.GetComponent<Slider> ().value;
		PlayerPrefs.SetFloat ("sensitivity", slider.GetComponent<Slider> ().value);
	 }
}
