/*
 * Gallery entry set up by InitChild, whose flag picks the sprite. Clicking an enabled entry stores
 * its scene as nextScenarioName, sets isZukanMode to 1, plays the wipe, sends CloseZukan to
 * window_zukan and loads scene 4_1_1 after 0.25 s.
 */
using UnityEngine;

public class ZukanChild : MonoBehaviour {
    public UISprite sprite;
    public string okSpriteName;
    public string ngSpriteName;
    bool isTapOk = false;
    string mySceneName;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

    public void InitChild(string sceneName, bool isOk) {
        isTapOk = isOk;
        if (isTapOk)
        {
            sprite.spriteName = okSpriteName;
        }
        else {
            sprite.spriteName = ngSpriteName;
        }
        mySceneName = sceneName;
    }
    void OnClick()
    {
        if (isTapOk) {
            PlayerPrefs.SetString("nextScenarioName", mySceneName);
            PlayerPrefs.SetInt("isZukanMode", 1);
            
            GameObject.Find("wipe_root_anim").animation.Play("wipe_in");
            GameObject.Find("window_zukan").SendMessage("CloseZukan");
            // Cleared so further clicks during the 0.25 s delay do nothing.
            isTapOk = false;
            Invoke("ShowEventScene", 0.25f);
        }
    }
    void ShowEventScene() {
        Application.LoadLevel("4_1_1");
    }
}
