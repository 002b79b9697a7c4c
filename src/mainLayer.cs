/*
 * Runs the home screen's swipe-to-start loop. moveToStart polls the pointer every 0.01 s; once a
 * drag is long enough, it sends the button and title away, and two seconds later movePos shifts
 * this layer off screen and enters play. isGameOver then polls the game state, and when it returns
 * to home it shifts the layer back and resetPos restores the home screen and restarts polling.
 */
using UnityEngine;

public class mainLayer : MonoBehaviour {
	private float win_x;
	private float win_y;
	private float moveLength;
	private bool isClick;
	private GameObject btn;
	private GameObject title;
	private GameObject startTitle;
	public GameObject audioOn;
	public GameObject skull;
	private Vector3 oldVector;
	private Vector3 newVector;

	// Use this for initialization
	void Start () {
		oldVector = Vector3.zero;
		newVector = Vector3.zero;
		win_x = GlobalVariable.win_x;
		win_y = GlobalVariable.win_y;
		btn = GameObject.Find("button");
		title = GameObject.Find("title");
		startTitle = GameObject.Find("startTitle");
		InvokeRepeating("moveToStart",0,0.01f);
	}

	private void moveToStart() {
		//如果玩家点击游戏屏幕开始滑动
		//玩家抛起停止滑动

		//监测到玩家第一次点击把点击位置记录为oldVector
		if (Input.GetMouseButtonDown(0)) {
			oldVector = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			isClick = true;
		}

		//如果正在滑动
		//把刚刚滑动得到的屏幕坐标赋值为NewVector
		//累加滑动的距离
		//如果大于1.25个长度，立即开始游戏
		if (isClick) {
			newVector = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			Vector3 differVect = newVector - oldVector;
			// Adds only the x/y length of the latest step, because oldVector is moved to newVector
			// each tick; for example, three steps of 0.5 give 1.5, which passes the 1.25
			// threshold.
			moveLength += Mathf.Sqrt(differVect.x * differVect.x + differVect.y * differVect.y);

			if (moveLength > 1.25f) {
				// Starts the game only while the layer sits at x 0, that is, while movePos has not
				// shifted it away.
				if (transform.position.x == 0) {
					CancelInvoke("moveToStart");
					print("gamestart");

					moveLength = 0;
					isClick = false;

					btn.GetComponent<objectMove>().moveOutScene(1.5f,-win_y - 0.4f);
					title.GetComponent<objectMove>().moveOutScene(1.5f,win_y + 3.61f);
					startTitle.GetComponent<startTitleController>().hideTitle(1.0f);
					Invoke("movePos",2.0f);
				}
			}
			oldVector = newVector;
		}

		if (Input.GetMouseButtonUp(0)) {
			moveLength = 0;
			isClick = false;
		}
	}

	//游戏结束，按钮和标题飞回屏幕中间
	private void resetPos() {
		skull.GetComponent<skullCtroller>().startNextShow();
		skull.GetComponent<skullCtroller>().isStart = true;
		btn.GetComponent<objectMove>().moveInScene(1.5f);
		title.GetComponent<objectMove>().moveInScene(1.5f);
		startTitle.GetComponent<startTitleController>().resetPos();
		audioOn.GetComponent<audioCtroller>().PlayStartMusic();
		//开始玩
		InvokeRepeating("moveToStart",2f,0.01f);
	}

	//开始游戏，主界面移出屏幕
	private void movePos() {
		skull.GetComponent<skullCtroller>().isStart = false;
		skull.GetComponent<skullCtroller>().unInvoke();
		transform.position += new Vector3(10,0,0);
		GlobalVariable.GameState = gamestate.play;
		audioOn.GetComponent<audioCtroller>().PlayMainMusic();
		InvokeRepeating("isGameOver",0,0.01f);
	}

	//是否死可了
	private void isGameOver() {
		if (GlobalVariable.GameState == gamestate.home) {
			CancelInvoke("isGameOver");
			transform.position -= new Vector3(10,0,0);
			resetPos();
		}
	}
}
