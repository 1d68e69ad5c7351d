/*
 * Keeps its object across scene loads; on Escape or Menu it sets a notification, then shows the
 * DirectTap finish screen.
 */
using UnityEngine;
using DirectTapPluginAndroid;

public class DirectAdExit : MonoBehaviour {

    public CalneniaStaminaManager notification;

    private bool isDisplay;

	// Use this for initialization
	void Start () {
        DontDestroyOnLoad(gameObject);
	}
	
	// Update is called once per frame
	void Update () {
        if ((Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Menu)) && !isDisplay)
        {
            notification.SetNotification();

			new DirectTapPluginAndroid.FinishScreen ().SetNoWait (false).Show ();
            isDisplay = true;

            // Further presses are ignored for one second, until IsDisplayFalse clears the flag.
            Invoke("IsDisplayFalse", 1.0f);
        }
	}

    void IsDisplayFalse()
    {
        isDisplay = false;
    }

}
