/*
 * Each time the object is enabled, shows the labelText entry at the index held in the int pref
 * (default 0); an index past the array end leaves the label unchanged.
 */
using UnityEngine;

public class UILabelFromPrefs : MonoBehaviour {

	public string prefName;
	public string[] labelText;

	private UILabel myLabel;

	void OnEnable() {
		if (myLabel == null) {
			myLabel = GetComponent<UILabel>();
		}
		if (PlayerPrefs.GetInt(prefName, 0) < labelText.Length) {
			myLabel.text = labelText[PlayerPrefs.GetInt(prefName, 0)];
		}
	}
}
