/*
 * Spins root slowly about its y axis while it is not pressed. Dragging turns it by the horizontal
 * distance from the drag start, scaled to screen width.
 */
using UnityEngine;

public class FigureUIRoll : MonoBehaviour {

	public GameObject root;
	bool isPress;
	float startX;
	Vector3 offset;
	bool isMoveOk = true;
	float screenAjust = 1.0f;

	void OnPress(bool isDown) {
        if (isDown) {
			isPress = true;
			isMoveOk = false;
        } else {
			isMoveOk = true;
        }
    }
	
	void OnDrag () {
		if (isPress) {
			startX = Input.mousePosition.x;
			offset = root.transform.eulerAngles;
			isPress = false;
		}
		float differenceX = startX - Input.mousePosition.x;
		// For example, screenAjust is 4 on a screen 640 pixels wide, so a 40-pixel drag turns it
		// 10 degrees.
		root.transform.eulerAngles = offset + new Vector3(0,differenceX / screenAjust,0);
	}

	// Use this for initialization
	void Start () {
		//X軸のスクリーンの倍率が2倍
		screenAjust = 2 * (Screen.width / 320f);
	}
	
	// Update is called once per frame
	void Update () {
		if (isMoveOk) {
			root.transform.Rotate(0,-10.0f * Time.deltaTime,0);
		}
	}
}
