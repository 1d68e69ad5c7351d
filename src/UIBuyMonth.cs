/*
 * With at least 5 coins, a click calls SetCoin(-5) and BuyMonth in the isPlus direction, except
 * that plus is refused when GetMonthText() is "3" and minus when it is "4". Below 5 coins it opens
 * the coin purchase UI.
 */
using UnityEngine;

public class UIBuyMonth : MonoBehaviour {
    public bool isPlus;
    public GameObject doBuyCoinUI;
    CalneniaScenarioManager scenarioManager;
    CalneniaCoinManager coinManager;

	// Use this for initialization
	void Start () {
        GameObject managerObj = GameObject.Find("CalneniaScenarioManager");
        if (null != managerObj)
        {
            scenarioManager = managerObj.GetComponent<CalneniaScenarioManager>();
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

    void OnClick()
    {
        if (4 < coinManager.GetCoin()) {
            if (isPlus)
            {
                // Both sides are strings, so != compares their text; a refused purchase charges
                // nothing.
                if ("3" != scenarioManager.GetMonthText())
                {
                    coinManager.SetCoin(-5);
                    scenarioManager.BuyMonth(isPlus);
                }
            }
            else
            {
                if ("4" != scenarioManager.GetMonthText())
                {
                    coinManager.SetCoin(-5);
                    scenarioManager.BuyMonth(isPlus);
                }
            }
        }
        else
        {
            doBuyCoinUI.SetActive(true);
        }
    }
}
