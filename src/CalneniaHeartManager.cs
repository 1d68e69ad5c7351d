/*
 * Keeps four affection values, each from 0 to 100, on an object that survives scene loads. Each
 * change is saved to PlayerPrefs under a key ending in its index. Start loads the saved values,
 * SetHeart adds to one and clamps it, and ResetHeart restores the starting set. CheckConfessionOk
 * compares one character's value with the other three.
 */
using UnityEngine;

public class CalneniaHeartManager : MonoBehaviour {

	//初期設定数値
	int[] bbaHeart = new int[]{50,75,25,0};
	
	/// <summary>
	/// The fixed name lets other scripts find this object with
	/// GameObject.Find("CalneniaHeartManager").
	/// </summary>
	void Awake () {
		//ゲームオブジェクト名を指定しないと複数生成
		gameObject.name = "CalneniaHeartManager";
		//シーン遷移時消えないように
		DontDestroyOnLoad(gameObject);
	}
	
	// Use this for initialization
	void Start () {
		//呼出し
		bbaHeart[0] = PlayerPrefs.GetInt("CalneniaHeartManager_bbaHeart0",25);
		// These defaults equal the values ResetHeart writes, so a save with no stored values
		// starts the same as a reset.
		bbaHeart[1] = PlayerPrefs.GetInt("CalneniaHeartManager_bbaHeart1",75);
		bbaHeart[2] = PlayerPrefs.GetInt("CalneniaHeartManager_bbaHeart2",10);
		bbaHeart[3] = PlayerPrefs.GetInt("CalneniaHeartManager_bbaHeart3", 0);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//数値get
	public int GetHeart (int index) {
		// The index must be 0 to 3; any other value throws IndexOutOfRangeException.
		return bbaHeart[index];
	}

	//数値set
	public void SetHeart (int index , int addPoint) {
		bbaHeart[index] += addPoint;
		// For example, 90 plus 20 is stored as 100, and 5 minus 10 is stored as 0.
		bbaHeart[index] = Mathf.Clamp(bbaHeart[index],0,100);
		//backup
		PlayerPrefs.SetInt("CalneniaHeartManager_bbaHeart" + index.ToString(),bbaHeart[index]);
	}

	//reset
	public void ResetHeart () {
		bbaHeart[0] = 25;
		bbaHeart[1] = 75;
		bbaHeart[2] = 10;
		bbaHeart[3] = 0;
		PlayerPrefs.SetInt("CalneniaHeartManager_bbaHeart0",25);
		PlayerPrefs.SetInt("CalneniaHeartManager_bbaHeart1",75);
		PlayerPrefs.SetInt("CalneniaHeartManager_bbaHeart2",10);
		PlayerPrefs.SetInt("CalneniaHeartManager_bbaHeart3",0);
	}

	//告白できるかどうか判断
	public bool CheckConfessionOk (int charaNum) {
		Debug.Log("======CheckConfessionOk======");
		Debug.Log("charaNum:"+charaNum);
		Debug.Log("bbaHeart"+bbaHeart[charaNum]);
		// A character passes unless another value is strictly greater. Ties pass, and exactly 100
		// always passes. For example, with values 60, 60, 10, 0, both characters 0 and 1 pass.
		bool isHeartOk = true;

		switch (charaNum) {
		case 0:
			if (bbaHeart[0] < bbaHeart[1]) {
				isHeartOk = false;
			}
			if (bbaHeart[0] < bbaHeart[2]) {
				isHeartOk = false;
			}
			if (bbaHeart[0] < bbaHeart[3]) {
				isHeartOk = false;
			}
			//100%になれば告白可
			if (bbaHeart[0] == 100) {
				isHeartOk = true;
			}
			break;
		case 1:
			if (bbaHeart[1] < bbaHeart[0]) {
				isHeartOk = false;
			}
			if (bbaHeart[1] < bbaHeart[2]) {
				isHeartOk = false;
			}
			if (bbaHeart[1] < bbaHeart[3]) {
				isHeartOk = false;
			}
			if (bbaHeart[1] == 100) {
				isHeartOk = true;
			}
			break;
		case 2:
			if (bbaHeart[2] < bbaHeart[1]) {
				isHeartOk = false;
			}
			if (bbaHeart[2] < bbaHeart[0]) {
				isHeartOk = false;
			}
			if (bbaHeart[2] < bbaHeart[3]) {
				isHeartOk = false;
			}
			if (bbaHeart[2] == 100) {
				isHeartOk = true;
			}
			break;
		case 3:
			if (bbaHeart[3] < bbaHeart[1]) {
				isHeartOk = false;
			}
			if (bbaHeart[3] < bbaHeart[2]) {
				isHeartOk = false;
			}
			if (bbaHeart[3] < bbaHeart[0]) {
				isHeartOk = false;
			}
			if (bbaHeart[3] == 100) {
				isHeartOk = true;
			}
			break;
		}
		return isHeartOk;
	}
}
