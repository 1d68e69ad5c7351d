/*
 * Toggle button that flips the sound flag on CalneniaVolumeManager and swaps buttonSprite between
 * okSpriteName and ngSpriteName to match the new state. Each click reads the current flag, writes
 * its opposite and then redraws the sprite.
 */
using UnityEngine;

public class UIButtonAudioSet : MonoBehaviour {
    public string okSpriteName;
    public string ngSpriteName;
    public UISprite buttonSprite;
    
    CalneniaVolumeManager volumeManager;

	// Use this for initialization
	void Start () {

        // Found by name, which only works once CalneniaVolumeManager has run its Start and renamed
        // itself; if it is absent, clicks and SetSprite do nothing.
        GameObject managerObj = GameObject.Find("CalneniaVolumeManager");
        if (null != managerObj)
        {
            volumeManager = managerObj.GetComponent<CalneniaVolumeManager>();
        }

        SetSprite();
	}
	
	void OnClick() {
        ChangeFlag();
	}

    void ChangeFlag() {
        if (null != volumeManager)
        {
            if (volumeManager.GetSoundOk())
            {
                volumeManager.SetSoundFlag(false);
                SetSprite();
            }
            else
            {
                volumeManager.SetSoundFlag(true);
                SetSprite();
            }
        }
    }

    void SetSprite()
    {
        if (null != volumeManager)
        {
            if (volumeManager.GetSoundOk())
            {
                buttonSprite.spriteName = okSpriteName;
            }
            else
            {
                buttonSprite.spriteName = ngSpriteName;
            }
        }
    }
}
