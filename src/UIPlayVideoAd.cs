/*
 * On click, waits 0.1 seconds, then asks the component on the calneniaTapjoy object to show a
 * video. It then saves today's year followed by the day of the year under videoToday.
 */
using UnityEngine;
using System;
using System.Collections;

public class UIPlayVideoAd : MonoBehaviour {

	CalneniaTapjoy tapjoy;

	// Use this for initialization
	void Start () {
	
		GameObject tapjoyObj = GameObject.Find("calneniaTapjoy");
		if (tapjoyObj != null) {
			tapjoy = tapjoyObj.GetComponent<CalneniaTapjoy>();
		}
	}

	void OnClick () {
		StartCoroutine(OpenVideo());
	}

	IEnumerator OpenVideo () {
		yield return new WaitForSeconds(0.1f);
		if(tapjoy != null){
			tapjoy.CalneniaShowVideo();

			//nokori1回
			PlayerPrefs.SetString("videoToday",DateTime.Today.Year.ToString() + DateTime.Today.DayOfYear.ToString());
		}
	}
}
