/*
 * Home screen that shows one character at a time, cycled by left and right buttons that wrap
 * around, and saves the position in PlayerPrefs. Awake finds the heart, stamina and scenario
 * managers by object name. Each LateUpdate redraws the heart gauges and the start button, which
 * depend on the month: position 3 can only start in month "3". In month "4" with in-month flag 1,
 * the view is forced to position 0 and the arrows are hidden.
 */
using UnityEngine;

/// <summary>
/// Serializable so that each name and model pair can be set in the Inspector.
/// </summary>
[System.Serializable]
public class HomeBBAStatus {
	public string name;
	public GameObject model;
}

public class CalneniaHomeBba : MonoBehaviour {

	public HomeBBAStatus[] bbaStatus;
	public UILabel nameLabel;
	public UISprite heartGauge;
	public UISprite[] shopHeartGauge;
	
	CalneniaHeartManager heartManager;
	CalneniaStaminaManager staminaManager;
	CalneniaScenarioManager scenarioManager;
	
	int nowPos;

	public GameObject startButton;
	public UISprite startButtonText;
	public GameObject arrowButton;
	public GameObject midoriCaution;

	void Awake () {
		GameObject heartObj = GameObject.Find("CalneniaHeartManager");
		if (heartObj != null) {
			heartManager = heartObj.GetComponent<CalneniaHeartManager>();
		}
		
		GameObject staminaObj = GameObject.Find("CalneniaStaminaManager");
		if (staminaObj != null) {
			staminaManager = staminaObj.GetComponent<CalneniaStaminaManager>();
		}
		
		GameObject scenarioObj = GameObject.Find("CalneniaScenarioManager");
		if (scenarioObj != null) {
			scenarioManager = scenarioObj.GetComponent<CalneniaScenarioManager>();
		}
	}

	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt("isZukanMode",0);
		nowPos = PlayerPrefs.GetInt("CalneniaHomeBba_nowPos",0);
		ChangeBba(nowPos);
		
		SetStartButton();
	}
	
	// OnGUIだとラグがでるので別に。
	void LateUpdate () {
		//StartButtonのみ表示リセット
		SetStartButton();

		//ゲージ表示
		if (heartManager != null) {
			// Hearts range from 0 to 100, so dividing by 100.0f gives a fill from 0 to 1; for
			// example, 75 fills three quarters.
			heartGauge.fillAmount = heartManager.GetHeart(nowPos) / 100.0f;
			shopHeartGauge[0].fillAmount = heartManager.GetHeart(0) / 100.0f;
			shopHeartGauge[1].fillAmount = heartManager.GetHeart(1) / 100.0f;
			shopHeartGauge[2].fillAmount = heartManager.GetHeart(2) / 100.0f;
		}
	}

	//pos番号を受け取ってオブジェクトのON/OFFと名前表示を切り替える
	void ChangeBba (int pos) {
		Debug.Log("ChangeBba:"+pos);
		foreach (HomeBBAStatus status in bbaStatus) {
			// IndexOf gives the entry's position, so only the entry at pos is shown and named.
			if (System.Array.IndexOf(bbaStatus,status) == pos) {
				status.model.SetActive(true);
				nameLabel.text = status.name;
			} else {
				status.model.SetActive(false);
			}
		}
		//現在位置を記録
		PlayerPrefs.SetInt("CalneniaHomeBba_nowPos",nowPos);
	}
	
	//左クリック：減算
	public void ButtonLeft () {
		nowPos--;
		if (nowPos < 0) {
			// Wraps around: pressing left at 0 goes to the last entry.
			nowPos = bbaStatus.Length - 1;
		}
		ChangeBba(nowPos);
	}

	//右クリック：加算
	public void ButtonRight () {
		nowPos++;
		if (nowPos > bbaStatus.Length - 1) {
			nowPos = 0;
		}
		ChangeBba(nowPos);
	}

	//ナンバーを+1して返す
	//bbaModelsの添字は全体0～3としたため+1して扱う
	public int GetBbaNow () {
		return nowPos + 1;
	}

	//StartButton処理
	public void SetStartButton () {
		// Nothing here runs when no stamina manager was found.
		if (staminaManager != null) {
			//美鶴月の場合は別に処理
			if (scenarioManager != null) {
				//3月以外で選んだら美鶴ボタンを非表示にする
				if (nowPos == 3 && scenarioManager.GetMonthText() != "3") {
					midoriCaution.SetActive(true);
					startButton.SetActive(false);
				//解除
				} else {
					midoriCaution.SetActive(false);
					startButton.SetActive(true);
				}
				
				//告白テキスト表示
				if (scenarioManager.GetMonthText() == "3") {
					startButtonText.spriteName = "btn_txt_kokuhaku";
				} else {
					startButtonText.spriteName = "btn_txt_hajimeru";
				}
				
			}
			//4月操作不能にする
			if (scenarioManager != null && scenarioManager.GetMonthText() == "4" && scenarioManager.GetInMonthFlag() == 1) {
				if (nowPos != 0) {
					nowPos = 0;
					ChangeBba(nowPos);
				}
				arrowButton.SetActive(false);
			} else {
				arrowButton.SetActive(true);
			}
		}
	}
}
