/*
 * On click, sends the hashtag and share URL, plus the texture from ShareCamera, through an Android
 * share intent; the sns field picks the last argument, twi for TWITTER and facebook.katana
 * otherwise.
 */
using UnityEngine;

public enum Sns {
    TWITTER = 0,
    FACEBOOK = 1
};

public class ShareManager : MonoBehaviour {
    string appName = "#純愛ババア学園";
    string shareUrl = "http://apps.example/bbalove/";
    public Sns sns;
    string shareText;
    Texture2D shareTexture;
    
	// Use this for initialization
    void OnEnable()
    {
	
	}
	
	// Update is called once per frame
    void Update()
    {
	
	}
    void OnClick()
    {
        Share();
    }

    public void SetShareTexture(Texture2D tex)
    {
        shareTexture = tex;
    }

    void Share()
    {
        shareText = appName;
        // The text is the hashtag, a space, the URL and a trailing space; shareTexture stays null
        // until SetShareTexture is called.
        shareText = shareText + " " + shareUrl + " ";

        if (sns == Sns.TWITTER)
        {
            AndroidSocialGate.StartShareIntent(appName, shareText, shareTexture, "twi");
        }
        else
        {
            AndroidSocialGate.StartShareIntent(appName, shareText, shareTexture, "facebook.katana");
        }
    }

    void OnPostSuccses()
    {
        Debug.Log("ShareManager:OnPostSuccses");
    }

}
