using UnityEngine;
using System;


/// <summary>
/// Sampleで追加したIconを表示する
/// </summary>
public class AdfurikunIconAd : MonoBehaviour
{
    public string iosIconTag;					// iOS用のアプリ登録時の広告枠
    public string androidIconTag;				// Android用のアプリ登録時の広告枠

    private AdfurikunUtility icon;
	private string			iconTag;
	private int				adX;
	private int				adY;
	private int				adW;
	private int				adH;
	private bool			isStarted;
	private bool			isCreated;
    private bool            isDisplayOk = true;


	private void Start ()
	{
        //追加したAdfurikunUtilityを、sceneの中から探す
        GameObject searchAdfurikunUtility = GameObject.Find("AdfurikunUtility");
        if(searchAdfurikunUtility != null)
        {
            //AdfurikunUtility.csのAdfurikunUtilityを取れる様にする
            icon = searchAdfurikunUtility.GetComponent<AdfurikunUtility>(); 
        }
		SetTag ();
		SetPosX ();
	}

	private void SetTag ()
	{
#if UNITY_IPHONE
		iconTag = iosIconTag;
#else
        iconTag = androidIconTag;
#endif
	}

	private void SetPosX ()
	{
		if (iPhoneSettings.model.Contains ("iPad")) {
			adX = 678;
			adY = 30;
		} else {
			adX = Screen.width / 2 - 80;

            // iphone 6 Plusの場合、位置調整
            // 但し、効き目はない模様
            if (Screen.width == 1080)
            {
                adX = Screen.width / 3 - 80;
            }

		}
		adW = 80;
		adH = 75;

        // With Screen.width 1080, adX is 930, which leaves 10 pixels right of the 140-wide ad.
        adX = Screen.width - 150;
        adW = 140;
        adH = 140;
    }


    //画面遷移次に表示
    void OnEnable()
	{
		// Waits 0.1 s after enabling; DisplayAd then shows the ad only if no disable happened in
		// the last 0.2 s.
		Invoke ("DisplayAd", 0.1f);
	}

	void OnDisable()
	{
		// Hides only once DisplayAd has run, so an early disable makes no hide call.
		if (isStarted) {
            icon.hideCustomSizeAd();
        }
		isDisplayOk = false;
		// Blocks display for 0.2 s, so a DisplayAd queued by a quick re-enable is skipped.
		Invoke ("SetDisplayOk", 0.2f);
	}

	void DisplayAd()
	{
		if (isDisplayOk) {
			// The ad is added once per component; later enables show it again.
			if (!isCreated) {
	            icon.addCustomSizeAd (iconTag, adX, adY, adW, adH, AdfurikunBannerAd.AndroidTransition.NORMAL, true);
	            isCreated = true;
			} else {
	            icon.showCustomSizeAd ();
			}
	        isStarted = true;
		}
	}

	void SetDisplayOk()
	{
		isDisplayOk = true;
	}

}
