/*
 * A click on "CH" or "ENG" applies that language through changeLanguage._instance, moves the
 * parent panel away and starts the story.
 */
using UnityEngine;

public class chooseLanguage : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// 选择语言点击事件
	private void OnMouseDown() {
		//先判断它是否已经移到屏幕上方
		if (transform.parent.position.y == 0) {
			if (transform.name == "CH") {
				//如果是选择中文
				changeLanguage._instance.changeToChinese();
			}else if (transform.name == "ENG") {
				//如果选择英文
				changeLanguage._instance.changeToEnglish();
			}
			// The panel leaves y 0, so later clicks are ignored.
			transform.parent.position = new Vector3(0,-20,-1);
			CameraFixed._instance.showStory();
		}
		
	}
}
