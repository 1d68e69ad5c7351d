/*
 * Captures one PNG per captureItems object: each is activated, a screenshot named after it is
 * requested, and it is hidden one second later.
 */
using UnityEngine;
using System.Collections;

public class calneniaItemCapture : MonoBehaviour {
    public GameObject[] captureItems;


	// Use this for initialization
	IEnumerator Start () {
        foreach (GameObject tmpObj in captureItems) {
            tmpObj.SetActive(true);
            Application.CaptureScreenshot(tmpObj.name + ".png");
			yield return new WaitForSeconds(1);
            tmpObj.SetActive(false);
        }
	}
}
