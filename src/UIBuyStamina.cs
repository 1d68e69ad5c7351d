/*
 * With at least 2 coins and stamina under 5, a click calls SetCoin(-2) and adds one stamina point.
 * With fewer coins it opens the coin purchase UI.
 */
using UnityEngine;

public class UIBuyStamina : MonoBehaviour {
    public GameObject doBuyCoinUI;
    CalneniaStaminaManager staminaManager;
    CalneniaCoinManager coinManager;

	// Use this for initialization
	void Start () {
        GameObject managerObj = GameObject.Find("CalneniaStaminaManager");
        if (null != managerObj)
        {
            staminaManager = managerObj.GetComponent<CalneniaStaminaManager>();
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
        if (1 < coinManager.GetCoin()) {
            // The literal 5 matches the stamina cap, and AddStamina does not clamp, so this check
            // is the only limit.
            if (5 > staminaManager.GetStamina())
            {
                coinManager.SetCoin(-2);
                staminaManager.AddStamina();
            }
        }
        else {
            doBuyCoinUI.SetActive(true);
        }
    }
}
