/*
 * On click, waits 0.1 seconds, then calls CalneniaShowOffers on the component found at Start on
 * the object named calneniaTapjoy. If that object was not found, nothing happens.
 */
using UnityEngine;
using System.Collections;

public class UITapjoyWall : MonoBehaviour {

	CalneniaTapjoy tapjoy;

	// Use this for initialization
	void Start () {
	
		GameObject tapjoyObj = GameObject.Find("calneniaTapjoy");
		if (tapjoyObj != null) {
			tapjoy = tapjoyObj.GetComponent<CalneniaTapjoy>();
		}
	}

	void OnClick () {
		StartCoroutine(OpenWall());
	}

	IEnumerator OpenWall () {
		yield return new WaitForSeconds(0.1f);
		if(tapjoy != null){
			tapjoy.CalneniaShowOffers();
		}
	}
}
