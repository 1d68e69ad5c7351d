/*
 * Toggles a window through the persisted int pref flagName: WindowOpen plays the open animation
 * and stores 1 when the pref is 0, and otherwise plays the close animation and stores 0;
 * WindowClose always plays close and stores 0.
 */
using UnityEngine;

public class UISubWindowOpen : MonoBehaviour {
	
	public string flagName;
	public string openAnimName;
	public string closeAnimName;
	public GameObject animObj;


	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {

	}

	public void WindowOpen () {
		if (PlayerPrefs.GetInt(flagName ,0) == 0) {
			animObj.animation.Play(openAnimName);
			PlayerPrefs.SetInt(flagName,1);
		}
		else {
			animObj.animation.Play(closeAnimName);
			PlayerPrefs.SetInt(flagName,0);
		}
	}

	public void WindowClose () {
		animObj.animation.Play(closeAnimName);
		PlayerPrefs.SetInt(flagName,0);
	}
}
