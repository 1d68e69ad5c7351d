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
				// The pref text is read with a dot as the decimal separator, whatever the device's culture.
				a = float.Parse(pref, System.Globalization.CultureInfo.InvariantCulture);
				PlayerPrefs.SetFloat(prefName, a);
			}
			catch {}
		}
		else if (formatName == FormatName.String) {
			PlayerPrefs.SetString(prefName, pref);
		}
	}
}
