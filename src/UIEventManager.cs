/*
 * Shows one of five notice objects for two seconds: each Show method activates its object and
 * schedules HideUI. Start shows the back button when isZukanMode is 1 or missing.
 */
using UnityEngine;

public class UIEventManager : MonoBehaviour {
    public GameObject uiUp;
    public GameObject uiUp2;
    public GameObject uiDown;
    public GameObject uiJewel;
    public GameObject uiWarning;
    public GameObject backButton;

	// Use this for initialization
	void Start () {

        if (PlayerPrefs.GetInt("isZukanMode", 1) == 1)
        {
            backButton.SetActive(true);
        }
	}
	
    public void ShowUIUp() {
        uiUp.SetActive(true);
        Invoke("HideUI", 2f);
    }
    public void ShowUIUp2() {
        uiUp2.SetActive(true);
        Invoke("HideUI", 2f);
    }
    public void ShowUIDown()
    {
        uiDown.SetActive(true);
        Invoke("HideUI", 2f);
    }

    public void ShowUIJewel()
    {
        uiJewel.SetActive(true);
        Invoke("HideUI", 2f);
    }
    public void ShowUIWarning()
    {
        uiWarning.SetActive(true);
        Invoke("HideUI", 2f);
    }
    /// <summary>
    /// Hides all five at once, so timers overlap: a second notice shown 1 s after the first
    /// disappears when the first timer fires, after only 1 s.
    /// </summary>
    void HideUI()
    {
        uiUp.SetActive(false);
        uiUp2.SetActive(false);
        uiDown.SetActive(false);
        uiJewel.SetActive(false);
        uiWarning.SetActive(false);
    }
}
