using UnityEngine;

/// <summary>
/// Toggles game sound and keeps the button sprite in step.
/// </summary>
public class UIButtonAudioSet : MonoBehaviour {
    public string okSpriteName;
    public string ngSpriteName;
    public UISprite buttonSprite;
    
    /// <summary>
    /// This holds the volume manager, not notifications.
    /// </summary>
    CalneniaVolumeManager notification;

	// Use this for initialization
	void Start () {

        GameObject managerObj = GameObject.Find("CalneniaVolumeManager");
        if (null != managerObj)
        {
            notification = managerObj.GetComponent<CalneniaVolumeManager>();
        }

        SetSprite();
	}
	
	void OnClick() {
        ChangeFlag();
	}

    void ChangeFlag() {
        if (null != notification)
        {
            // Flips the stored flag and redraws the sprite.
            if (notification.GetSoundOk())
            {
                notification.SetSoundFlag(false);
                SetSprite();
            }
            else
            {
                notification.SetSoundFlag(true);
                SetSprite();
            }
        }
    }

    void SetSprite()
    {
        // Without a volume manager the sprite keeps its inspector value.
        if (null != notification)
        {
            if (notification.GetSoundOk())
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
