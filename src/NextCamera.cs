/*
 * When this object's animation stops, activates nextCamera and deactivates this object, just once
 * because of isEnd.
 */
using UnityEngine;

public class NextCamera : MonoBehaviour {
	
	public GameObject nextCamera;

	void Start(){
		
	}
	
	void Update(){
		if(isEnd==false && animation.isPlaying == false){
			isEnd = true;
			nextCamera.SetActive(true);
			this.gameObject.SetActive(false);
		}
	}
	
	private bool isEnd;
}
