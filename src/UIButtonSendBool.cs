/*
 * On click, sends the message named by message to sendObj, passing flag.
 */
using UnityEngine;

public class UIButtonSendBool : MonoBehaviour {

	public GameObject sendObj;
	public string message;
	public bool flag;

	void OnClick() {
		sendObj.SendMessage(message, flag);
	}
}
