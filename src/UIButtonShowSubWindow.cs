/*
 * On click, waits delayTime (0.05 s), then activates every showObj entry and deactivates every
 * hideObj entry, so an object in both lists ends up hidden.
 */
using UnityEngine;

public class UIButtonShowSubWindow : MonoBehaviour {

	public GameObject[] showObj;
	public GameObject[] hideObj;
	private float delayTime = 0.05f;

	void ShowAndHide () {
		foreach (GameObject each in showObj) {
			each.SetActive(true);
		}
		foreach (GameObject each in hideObj) {
			each.SetActive(false);
		}
	}
	
	void OnClick() {
		Invoke("ShowAndHide",delayTime);
    }
}
