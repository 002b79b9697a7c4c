/*
 * Slides an object vertically to a target y in equal steps every 0.01 s; moveInScene returns it to
 * the y it had at Start.
 */
using UnityEngine;

public class objectMove : MonoBehaviour {
	private float startPos;
	private float stopPos;
	private float differValue;
	private float originPos;
	// Use this for initialization
	void Start () {
		originPos = transform.position.y;
	}

	public void moveOutScene(float mTime,float movePos) {
		//计算它循环一次是它移动的距离
		//当前坐标到停止坐标的距离
		//最后除以循环次数然后得出差值
		differValue = Mathf.Abs(transform.position.y - movePos) / (mTime * 100);
		if (transform.position.y > movePos ) {
			differValue = -differValue;
		}
		startPos = transform.position.y;
		stopPos = movePos;
		CancelInvoke("moveObject");
		InvokeRepeating("moveObject",0,0.01f);
	}
	
	public void moveInScene(float mTime) {
		//差值计算
		differValue = Mathf.Abs(transform.position.y - originPos) / (mTime * 100);
		//已经在上面了就反着来
		if (transform.position.y > originPos ) {
			differValue = -differValue;
		}
		startPos = transform.position.y;
		stopPos = originPos;
		CancelInvoke("moveObject");
		InvokeRepeating("moveObject",0,0.01f);
	}
	
	private void moveObject() {
		transform.position += new Vector3(0,differValue,0);
		//根据差值的正负关系判断该什么时候停止计算
		if (startPos >= stopPos && transform.position.y <= stopPos || startPos < stopPos && transform.position.y >= stopPos) {
			CancelInvoke("moveObject");
		}
	}
}
