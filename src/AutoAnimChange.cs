/*
 * On start, queues the animation states after the first enumerated one to play one after another,
 * and deactivates the object once time seconds pass.
 */
using UnityEngine;
using System.Collections;

public class AutoAnimChange : MonoBehaviour {

	public float time;
	
	void Start(){
		StartCoroutine("CameraOff");
		
		Animation animations = gameObject.animation;
		string[] animationNames =  new string[(animations.GetClipCount()-1)];
		int index = 0;
		foreach (AnimationState state in animations){
			// The first state is skipped, so with three clips, states 1 and 2 fill array slots 0
			// and 1.
			if (index > 0){
				animationNames[index-1] = state.name;
			}
			index++;
		}
		foreach(string name in animationNames){
			animations.PlayQueued(name);
		}
	}
	
	void Update(){
		
	}
	
	IEnumerator CameraOff () {
		
		yield return new WaitForSeconds(time);
		this.gameObject.SetActive(false);
	}
}
