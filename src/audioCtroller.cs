/*
 * A click toggles background music on or off, stores the choice under "audio" (0 on, 1 off) and
 * shows a matching bg sprite for the current language; the Play methods set a clip but start it
 * only when audio is on.
 */
using UnityEngine;
using LitJson;

public class audioCtroller : MonoBehaviour {
	public AudioSource bgm;
	public AudioClip main, startMusic1, startMusic2;
	public Sprite[] bg;
	// Use this for initialization
	void Start () {
		// bg holds an on and an off sprite per language: English at 0 and 1, Simplified Chinese at
		// 2 and 3; other languages keep the current sprite.
		if (PlayerPrefs.GetInt ("audio", 0) == 1) {
			bgm.Stop ();
			if (GlobalVariable.language == languagetype.english) {
				transform.GetComponent<SpriteRenderer> ().sprite = bg [1];
			} else if (GlobalVariable.language == languagetype.simplified_Chinese) {
				transform.GetComponent<SpriteRenderer> ().sprite = bg [3];
			}
		}
	}

	void OnMouseDown () {
		if (!bgm.isPlaying) {
			bgm.Play ();
			PlayerPrefs.SetInt("audio", 0);
			if (GlobalVariable.language == languagetype.english) {
				transform.GetComponent<SpriteRenderer> ().sprite = bg [0];
			} else if (GlobalVariable.language == languagetype.simplified_Chinese) {
				transform.GetComponent<SpriteRenderer> ().sprite = bg [2];
			}
		} else if (bgm.isPlaying) {
			bgm.Stop ();
			PlayerPrefs.SetInt("audio", 1);
			if (GlobalVariable.language == languagetype.english) {
				transform.GetComponent<SpriteRenderer> ().sprite = bg [1];
			} else if (GlobalVariable.language == languagetype.simplified_Chinese) {
				transform.GetComponent<SpriteRenderer> ().sprite = bg [3];
			}
		}
	}

	public void PlayMainMusic(){
		bgm.clip = main;
		if (PlayerPrefs.GetInt ("audio", 0) == 0)
			bgm.Play ();
	}

	public void PlayStartMusic(){
		// Range(0, 100) returns 0 to 99, so each start clip has an even 50 in 100 chance.
		int r = UnityEngine.Random.Range (0, 100);
		if (r < 50)
			bgm.clip = startMusic1;
		else
			bgm.clip = startMusic2;

		if (PlayerPrefs.GetInt ("audio", 0) == 0)
			bgm.Play ();
	}
}
