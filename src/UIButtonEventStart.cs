/*
 * Event start button. With at least one stamina point, the first click spends one, has
 * CalneniaScenarioManager pick the next scenario from the CalneniaHomeBba value, plays the button
 * and wipe animations, and loads scene 4_1_1 after 0.8 s. With no stamina it opens the shop UI. If
 * either manager is missing it loads the loading scene.
 */
using UnityEngine;

public class UIButtonEventStart : MonoBehaviour {
    public GameObject buttonObj;
    public GameObject wipeObj;
    public GameObject shopUI;
    CalneniaStaminaManager stamina;
    CalneniaScenarioManager scenario;
    CalneniaHomeBba bba;

    /// <summary>
    /// Set once and never cleared, so this button starts at most one event before the scene
    /// changes.
    /// </summary>
    bool isStarted = false;
    
    string buttonAnimationName = "com_btn_on_alpha";
    string wipeAnimationName = "wipe_in";
    

	// Use this for initialization
	void Start () {
        GameObject managerObj = GameObject.Find("CalneniaStaminaManager");
        if (null != managerObj)
        {
            stamina = managerObj.GetComponent<CalneniaStaminaManager>();
        }
        GameObject scenarioObj = GameObject.Find("CalneniaScenarioManager");
        if (null != scenarioObj)
        {
            scenario = scenarioObj.GetComponent<CalneniaScenarioManager>();
        }
        GameObject bbaObj = GameObject.Find("CalneniaHomeBba");
        if (null != bbaObj)
        {
            bba = bbaObj.GetComponent<CalneniaHomeBba>();
        }
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnClick() {
        if (!isStarted)
        {
            if ((null != stamina) && (null != scenario))
            {
                if (1 <= stamina.GetStamina())
                {
                    stamina.UseStamina();

                    // bba is not null-checked; CalneniaHomeBba must exist in the scene.
                    scenario.SetNextScenario(bba.GetBbaNow());//シナリオ決定

                    isStarted = true;

                    buttonObj.animation.Play(buttonAnimationName);
                    wipeObj.animation.Play(wipeAnimationName);

                    // The load waits 0.8 s so the button and wipe animations play first.
                    Invoke("LoadEvent", 0.8f);
                }
                else
                {
                    shopUI.SetActive(true);
                }
            }
            else
            {
                //それ以外
                Application.LoadLevel("loading");
            }
        }
	}

    void LoadEvent()
    {
        Application.LoadLevel("4_1_1");
    }
}
