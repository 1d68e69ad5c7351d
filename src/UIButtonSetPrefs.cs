using UnityEngine;

public class UIButtonSetPrefs : MonoBehaviour {

	public FormatName formatName;
	public string prefName;
	public string pref;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnClick() {
		SetPref();
    }

	void SetPref() {
		if (formatName == FormatName.Int) {
			int a = 0;
			// Unparsable pref text leaves the stored value unchanged; the exception is swallowed.
			try {
				a = System.Int32.Parse(pref);
				PlayerPrefs.SetInt(prefName, a);
			}
			catch {}

		}
		else if (formatName == FormatName.Float) {
			float a = 0;
			try {
				// Parsing follows the current culture's decimal separator.
				a = float.Parse(pref);
				PlayerPrefs.SetFloat(prefName, a);
			}
			catch {}
		}
		else if (formatName == FormatName.String) {
			PlayerPrefs.SetString(prefName, pref);
		}
	}
}
