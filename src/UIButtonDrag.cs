/*
 * With at least 10 coins, a click calls SetCoin(-10) and changes character charaNum's hearts by
 * 20. The UIButtonDrag_isPlus preference sets the direction: at 1 it adds while hearts are under
 * 100, and at 0 it subtracts while hearts are above 0. Below 10 coins, the coin purchase UI opens
 * instead.
 */
using UnityEngine;

public class UIButtonDrag : MonoBehaviour {
    public int charaNum;
    public GameObject doBuyCoinUI;
    //ハートマネージャー
    CalneniaHeartManager heartManager;
    CalneniaCoinManager coinManager;

	// Use this for initialization
	void Start () {
        GameObject managerObj = GameObject.Find("CalneniaHeartManager");
        if (null != managerObj)
        {
            heartManager = managerObj.GetComponent<CalneniaHeartManager>();
        }

        GameObject coinManagerObj = GameObject.Find("CalneniaCoinManager");
        if (null != coinManagerObj)
        {
            coinManager = coinManagerObj.GetComponent<CalneniaCoinManager>();
        }
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnClick() {
        Buy();
	}

    void Buy() {
        if (9 < coinManager.GetCoin())
        {
            // With enough coins but the heart limit reached, or a flag other than 0 or 1, nothing
            // is charged or changed.
            if ((1 == (PlayerPrefs.GetInt("UIButtonDrag_isPlus", 0))) && (100 > heartManager.GetHeart(charaNum)))
            {
                coinManager.SetCoin(-10);
                heartManager.SetHeart(charaNum, 20);
            }
            else if ((0 == (PlayerPrefs.GetInt("UIButtonDrag_isPlus", 0))) && (0 < heartManager.GetHeart(charaNum)))
            {
                coinManager.SetCoin(-10);
                heartManager.SetHeart(charaNum, -20);
            }
        }
        else {
            doBuyCoinUI.SetActive(true);
        }
    }
}
