using UnityEngine;

/// <summary>
/// Opens the offer wall and the reward video; found by name as "calneniaTapjoy".
/// </summary>
public class CalneniaTapjoy : MonoBehaviour {

	void Awake () {
		//ゲームオブジェクト名を指定しないと複数生成
		gameObject.name = "calneniaTapjoy";
		//シーン遷移時消えないように
		DontDestroyOnLoad(gameObject);
	}

	public void CalneniaShowOffers () {
		TapjoyPlugin.ShowOffers();
	}

	public void CalneniaShowVideo () {
		TapjoyPlugin.ShowFullScreenAd();
	}
}
