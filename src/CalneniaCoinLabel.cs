/*
 * Shows the coin count from the persistent object named CalneniaCoinManager on this object's
 * UILabel, refreshing it every LateUpdate.
 */
using UnityEngine;

public class CalneniaCoinLabel : MonoBehaviour {

	CalneniaCoinManager coinManager;
	UILabel label;

	// Use this for initialization
	void Start () {

		//参照設定
		GameObject coinObj = GameObject.Find("CalneniaCoinManager");
		if (coinObj != null) {
			coinManager = coinObj.GetComponent<CalneniaCoinManager>();
		}

		label = gameObject.GetComponent<UILabel>();
	}

	// updateだと他のスクリプト処理との順番の関係で更新まで1フレーム遅延が見られる
	void LateUpdate () {
		SetLabel();
	}

	public void SetLabel () {
		// If the manager was not found at Start, the label keeps whatever text it had.
		if (coinManager != null) {
			label.text = coinManager.GetCoin().ToString();
		}
	}
}
