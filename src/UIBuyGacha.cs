/*
 * With at least 5 coins, a click calls SetCoin(-5), hides every gacha sub-window, plays wipe_in on
 * the object named wipe_root_anim and loads the gacha scene 0.25 s later. Otherwise it opens the
 * coin purchase UI.
 */
using UnityEngine;

public class UIBuyGacha : MonoBehaviour {
    public GameObject doBuyCoinUI;
    public GameObject[] gachaSubWindow;
    CalneniaCoinManager coinManager;
    bool isClick;

	// Use this for initialization
	void Start () {
        GameObject managerObj = GameObject.Find("CalneniaCoinManager");
        if (null != managerObj)
        {
            coinManager = managerObj.GetComponent<CalneniaCoinManager>();
        }

	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnClick()
    {
        if (4 < coinManager.GetCoin() && !isClick)
        {
            coinManager.SetCoin(-5);
            isClick = true;
            foreach (GameObject child in gachaSubWindow) {
                child.SetActive(false);
            }
            GameObject.Find("wipe_root_anim").animation.Play("wipe_in");
            Invoke("GotoGacha", 0.25f);
        }
        else if (!isClick)
        {
            // Once a purchase has set isClick, later clicks match neither branch and do nothing.
            doBuyCoinUI.SetActive(true);
        }
    }

    void GotoGacha()
    {
        Application.LoadLevel("gacha");
    }
}
