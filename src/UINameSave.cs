using UnityEngine;

public class UINameSave : MonoBehaviour {

	public string saveFlagName;
	private UILabel label;

	// Use this for initialization
	void Start () {
		label = gameObject.GetComponent<UILabel>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Saves the label's text under saveFlagName; skipped when Start found no UILabel.
	/// </summary>
	public void SaveName () {
		if (label != null) {
			PlayerPrefs.SetString(saveFlagName, label.text);
		}
	}
}
