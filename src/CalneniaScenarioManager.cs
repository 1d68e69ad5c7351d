/*
 * Tracks progress as an index into a twelve-month list that starts at "4", plus an in-month flag.
 * Both are saved to PlayerPrefs on an object that persists across scenes. Going past the last
 * month wraps to the first and resets the hearts through the heart manager set in the Inspector.
 * SetNextScenario builds a scenario name from month, character and flag, and stores it in
 * PlayerPrefs.
 */
using UnityEngine;

public class CalneniaScenarioManager : MonoBehaviour {
	
	public CalneniaHeartManager heartManager;
	
	int monthNow;
	int inMonthFlag = 1;
	
	string[] monthText = new string[]{	"4",
										"5",
										"6",
										"7",
										"8",
										"9",
										"10",
										"11",
										"12",
										"1",
										"2",
										"3"
	};
	
	void Awake () {
		//ゲームオブジェクト名を指定しないと複数生成
		gameObject.name = "CalneniaScenarioManager";
		//シーン遷移時消えないように
		DontDestroyOnLoad(gameObject);
	}
	
	void Start () {
		//呼び出し
		monthNow = PlayerPrefs.GetInt("monthNow",0);
		inMonthFlag = PlayerPrefs.GetInt("inMonthFlag",1);
	}
	
	void Update () {
	
	}
	
	public string GetMonthText () {
		return monthText[monthNow];
	}
	
	//月をすすめる処理と選択肢もどす処理
	public void SetNextMonth () {
		inMonthFlag = 1;
		monthNow++;
		// For example, from index 11 ("3"), the index becomes 12, which resets the hearts and
		// returns to index 0 ("4").
		if (monthNow >= monthText.Length) {
			heartManager.ResetHeart();
			monthNow = 0;
		}
		//保存
		PlayerPrefs.SetInt("monthNow",monthNow);
		PlayerPrefs.SetInt("inMonthFlag",inMonthFlag);
	}
	
	public void BuyMonth (bool isNext) {
		if (isNext) {
			SetNextMonth();
		} else {//this month
			inMonthFlag = 1;
			monthNow--;
			//保存
			PlayerPrefs.SetInt("monthNow",monthNow);
			PlayerPrefs.SetInt("inMonthFlag",inMonthFlag);
		}
	}
	
	public void SetInMonthFlag (int flag) {
		inMonthFlag = flag;
		PlayerPrefs.SetInt("inMonthFlag",inMonthFlag);
	}

	public int GetInMonthFlag () {
		return inMonthFlag;
	}

	public void SetNextScenario (int charaFlag) {
		string nextScenarioName = "4_1_1";
		
		// The name is month_chara_flag; for example, month "6", character 2 and flag 1 give
		// "6_2_1". The checks below switch to character 1's scenario in certain months.
		nextScenarioName = monthText[monthNow] + "_" + charaFlag.ToString() + "_" + inMonthFlag.ToString();
		
		if (charaFlag == 2) {
			if (monthText[monthNow] == "5" && inMonthFlag == 2) {
				nextScenarioName = "5_1_2";
			}
			if (monthText[monthNow] == "7" && inMonthFlag == 2) {
				nextScenarioName = "7_1_2";
			}
			if (monthText[monthNow] == "9" && inMonthFlag == 2) {
				nextScenarioName = "9_1_2";
			}
			if (monthText[monthNow] == "12" && inMonthFlag == 1) {
				nextScenarioName = "12_1_1";
			}
		}
		
		if (charaFlag == 3) {
			if (monthText[monthNow] == "5" && inMonthFlag == 2) {
				nextScenarioName = "5_1_2";
			}
			if (monthText[monthNow] == "7" && inMonthFlag == 2) {
				nextScenarioName = "7_1_2";
			}
		}
		
		PlayerPrefs.SetString("nextScenarioName",nextScenarioName);
		Debug.Log("SetNextScenario:"+nextScenarioName);
	}

}
