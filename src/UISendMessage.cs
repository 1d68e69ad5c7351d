/*
 * On click, sends message to target, then deactivates this object if isSetActiveFalse is set.
 */
using UnityEngine;

public class UISendMessage : MonoBehaviour {
	
	public GameObject target;
	public string message;

	public bool isSetActiveFalse;

	void OnClick() {
		target.SendMessage(message);
		if (isSetActiveFalse) {
			this.gameObject.SetActive(false);
		}
	}

}
