/*
 * Per-character button: its sprite is okName when CameraModeManager_ok plus charaNum is 1,
 * otherwise ngName. A click on an enabled one stores charaNum as the model and loads cameraMode.
 */
using UnityEngine;

public class UIHomeCameraModeSelect : MonoBehaviour {
    public UISprite sprite;
    public string okName;
    public string ngName;
    public int charaNum;
    
    void OnEnable() {
        if (PlayerPrefs.GetInt("CameraModeManager_ok" + charaNum.ToString(), 0) == 1)
        {
            sprite.spriteName = okName;
        }
        else
        {
            sprite.spriteName = ngName;
        }
    }

    void OnClick() {
        if (PlayerPrefs.GetInt("CameraModeManager_ok" + charaNum.ToString(), 0) == 1)
        {
            PlayerPrefs.SetInt("CameraModeManager_model", charaNum);
            Application.LoadLevel("cameraMode");
        }
    }
}
