/*
 * Moves the labels object up at speedY units per second until its local y reaches stopY. It then
 * shows the buttons, disables the collider and stops scrolling. Holding a press makes it five
 * times faster.
 */
using UnityEngine;

public class EndingLabelControl : MonoBehaviour {

	public GameObject labels;
	public GameObject buttons;
	public float stopY;
	public float speedY;
	public new BoxCollider collider;

	float nowY;
	bool isScroll = true;

	// Use this for initialization
	void Start () {
		nowY = labels.transform.localPosition.y;
	}

	// Update is called once per frame
	void Update () {
		if (isScroll) {
			ScrollLabel();
		}
	}

	void ScrollLabel () {
		if (labels.transform.localPosition.y < stopY) {
			nowY += speedY * Time.deltaTime;
			labels.transform.localPosition = new Vector3(0,nowY,0);
		} else {
			//止まったらボタン表示
			buttons.SetActive(true);
			collider.enabled = false;
			isScroll = false;
		}
	}

	void OnPress (bool isDown) {
		Debug.Log("PRESS(" + (isDown ? "DOWN" : "UP") + ") ");
		//押している間は早送り
		if (isDown) {
			speedY *= 5.0f;
		} else {
			// Dividing on release undoes the multiply from the press, for example 20 to 100 and
			// back to 20.
			speedY /= 5.0f;
		}
	}
}
