/*
 * Updates this object's UILabel once a second with the stamina countdown text. Each SetTimeText
 * waits one second, sets the label if the manager was found, then starts a fresh copy of itself.
 */
using UnityEngine;
using System.Collections;

public class UILabelStaminaTime : MonoBehaviour {
    UILabel label;
    CalneniaStaminaManager stamina;
    
	// Use this for initialization
	void Start () {
        label = gameObject.GetComponent<UILabel>();
        GameObject managerObj = GameObject.Find("CalneniaStaminaManager");
        if (null != managerObj)
        {
            stamina = managerObj.GetComponent<CalneniaStaminaManager>();
        }
        StartCoroutine(SetTimeText());
	}
	
	IEnumerator SetTimeText()
	{
        yield return new WaitForSeconds(1f);
        if (null != stamina)
        {
            label.text = stamina.GetTimeText();
        }
        StartCoroutine(SetTimeText());
    }
}
