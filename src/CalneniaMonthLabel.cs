/*
 * Copies the current month text from the persistent scenario manager into this object's UILabel
 * once at Start. It copies it again every LateUpdate unless isOneTime is set.
 */
using UnityEngine;

public class CalneniaMonthLabel : MonoBehaviour {
	
	public bool isOneTime;
	
	CalneniaScenarioManager scenario;
	UILabel label;

	// Use this for initialization
	void Start () {

		//ゲームオブジェクト名から参照設定
		GameObject scenarioObj = GameObject.Find("CalneniaScenarioManager");
		if (scenarioObj != null) {
			scenario = scenarioObj.GetComponent<CalneniaScenarioManager>();
		}

		label = gameObject.GetComponent<UILabel>();
		//初回ラベル表示
		SetLabel();
	}

	// updateだと他のスクリプト処理との順番の関係で更新まで1フレーム遅延が見られるので
	void LateUpdate () {
		if (!isOneTime) {
			SetLabel();
		}
	}

	void SetLabel () {
		// Without the manager, the label keeps its existing text.
		if (scenario != null) {
			label.text = scenario.GetMonthText();
		}
	}
}
