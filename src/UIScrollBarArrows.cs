/*
 * Every physics step, shows the left arrow unless the scroll bar value is exactly 0, and the right
 * arrow unless it is exactly 1, so both show in between.
 */
using UnityEngine;

public class UIScrollBarArrows : MonoBehaviour {
	
	public GameObject arrowL;
	
	public GameObject arrowR;

	private UIScrollBar bar;


	// Use this for initialization
	void Start () {
		bar = GetComponent<UIScrollBar>();
	}

	void FixedUpdate () {
		if (bar.value == 0) {
			arrowL.SetActive(false);
			arrowR.SetActive(true);
		}
		else if (bar.value == 1) {
			arrowL.SetActive(true);
			arrowR.SetActive(false);
		}
		else {
			arrowL.SetActive(true);
			arrowR.SetActive(true);
		}

	}
}
