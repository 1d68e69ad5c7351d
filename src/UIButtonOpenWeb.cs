using UnityEngine;

/// <summary>
/// Opens a web page on tap.
/// </summary>
public class UIButtonOpenWeb : MonoBehaviour {
    public string iOSUrl;
    public string androidUrl;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
    void OnClick() {
            OpenWeb();
    }

    public void OpenWeb() {
        // Only the Android address is used.
        Application.OpenURL(androidUrl);
    }
}
