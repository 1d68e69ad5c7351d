/*
 * Counts delayTime down every frame and plays the default animation once, on the first frame the
 * value is already below zero.
 */
using UnityEngine;

public class UIDelayAnim : MonoBehaviour {

	public float delayTime;
	
	void Start(){
	}
	
	private bool flagCount = true;
		
	void Update(){
		if (flagCount) {
			if (delayTime < 0) {
				gameObject.animation.Play();
				flagCount = false;
			}
			delayTime -= Time.deltaTime;
		}
	}
}
