// Stand-in for the ad plug-ins (icon ads, the start and exit ads, the offer wall and reward video): each prints what the service would show.
using UnityEngine;

public class AdfurikunBannerAd
{
	public enum AndroidTransition { NORMAL }
}

public class AdfurikunUtility : MonoBehaviour
{
	void Awake()
	{
		DontDestroyOnLoad(gameObject);
	}

	public void addCustomSizeAd(string appId, int x, int y, int width, int height, AdfurikunBannerAd.AndroidTransition transition, bool visible)
	{
		Debug.Log("Ads: icon ad " + appId + " at " + x + "," + y + " size " + width + "x" + height);
	}

	public void hideCustomSizeAd()
	{
		Debug.Log("Ads: icon ad hidden");
	}

	public void showCustomSizeAd()
	{
		Debug.Log("Ads: icon ad shown");
	}
}

public static class TapjoyPlugin
{
	/// <summary>
	/// Both methods only log here, whereas the Tapjoy plug-in shows the offer wall and a
	/// full-screen ad.
	/// </summary>
	public static void ShowOffers() { Debug.Log("Ads: offer wall shown"); }
	public static void ShowFullScreenAd() { Debug.Log("Ads: reward video shown"); }
}

namespace DirectTapPluginAndroid
{
	public class Starter
	{
		string appId, position;
		int orientation;

		public Starter(string appId) { this.appId = appId; }
		public Starter SetIconPosition(string iconPosition) { position = iconPosition; return this; }
		public Starter SetFullScreenOrientation(int fullScreenOrientation) { orientation = fullScreenOrientation; return this; }
		public void Start() { Debug.Log("Ads: start ad " + appId + " icon " + position + " orientation " + orientation); }
	}

	public class FinishScreen
	{
		bool noWait;

		public FinishScreen SetNoWait(bool value) { noWait = value; return this; }
		public void Show() { Debug.Log("Ads: exit ad shown" + (noWait ? " (no wait)" : "")); }
	}
}
