/*
 * On click, opens the rating page at the stored market URL through AndroidNativeUtility.
 */
using UnityEngine;

public class UIButtonReview : MonoBehaviour {

	private string rateUrl = "market://details?id=com.example.sampleapp";

	void Review() {
		AndroidNativeUtility.OpenAppRatingPage(rateUrl);
	}

	void OnClick() {
		Review();
	}
}
