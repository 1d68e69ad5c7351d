/*
 * Shows one staminaObj per stamina point, once a second: all objects are activated, then those
 * from index 4 down to staminaNow are hidden. For example, staminaNow 2 hides indices 4, 3 and 2.
 * The array needs at least five elements.
 */
using UnityEngine;
using System.Collections;

public class UISpriteStamina : MonoBehaviour {
    public GameObject[] staminaObj;
    CalneniaStaminaManager stamina;
    // Use this for initialization
    void Start()
    {
        GameObject managerObj = GameObject.Find("CalneniaStaminaManager");
        if (null != managerObj)
        {
            stamina = managerObj.GetComponent<CalneniaStaminaManager>();
        }
        StartCoroutine(SetStaminaSprite());
    }

    IEnumerator SetStaminaSprite()
    {
        yield return new WaitForSeconds(1f);
        if (null != stamina)
        {
            int staminaNow = stamina.GetStamina();
            foreach (GameObject tmpStamina in staminaObj)
            {
                tmpStamina.SetActive(true);
            }

            for (int i = 4; i > (staminaNow - 1); i--)
            {
                staminaObj[i].SetActive(false);
            }
        }
        StartCoroutine(SetStaminaSprite());
    }
}
