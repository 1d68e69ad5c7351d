using UnityEngine;

public class UINameWindow : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The window shows once; later starts hide it because the flag is set.
		if(PlayerPrefs.GetInt("playerNameIsOpen",0) == 1){
			this.gameObject.SetActive(false);
		}
		else{
			PlayerPrefs.SetInt("playerNameIsOpen",1);
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
