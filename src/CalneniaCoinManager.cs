using UnityEngine;

public class CalneniaCoinManager : MonoBehaviour {

	int coinNow;
	
	/// <summary>
	/// The fixed name lets other scripts find this object with GameObject.Find.
	/// </summary>
	void Awake () {
		//ゲームオブジェクト名を指定しないと複数生成
		gameObject.name = "CalneniaCoinManager";
		//シーン遷移時消えないように
		DontDestroyOnLoad(gameObject);
	}

	// Use this for initialization
	void Start () {
		LoadCoin();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void LoadCoin () {
		coinNow = PlayerPrefs.GetInt("CalneniaCoinManager_coin",0);
	}

	public int GetCoin () {
		return coinNow;
	}
	
	/// <summary>
	/// Starts from the saved value rather than coinNow, adds the change, and never lets the total
	/// drop below zero.
	/// </summary>
	public void SetCoin (int addPoint) {
		coinNow = PlayerPrefs.GetInt("CalneniaCoinManager_coin",0);
		coinNow += addPoint;
		
		//0以下にならない
		if (coinNow < 0) {
			coinNow = 0;
		}
		
		//backup
		PlayerPrefs.SetInt("CalneniaCoinManager_coin",coinNow);
	}
}
