/*
 * Every physics step, copies the text of the assigned GUIText into this object's UILabel.
 */
using UnityEngine;

public class UILabelCopyFromGUIText : MonoBehaviour {

	public GUIText copyTextObj;
	
	private UILabel label; 

	// Use this for initialization
	void Start () {
		label = gameObject.GetComponent<UILabel>();
	}

	void FixedUpdate () {
		label.text = copyTextObj.text;
	}
}
