/*
 * On click, if isOnClick is set, plays animationName on obj after delayTime seconds; with
 * isOneTime set, only the first click does this.
 */
using UnityEngine;

public class UIPlayAnim : MonoBehaviour {
	
	[Header ("Message>PlayAnim")]
	public GameObject obj;
	public string animationName;
	public float delayTime;
	public bool isOneTime;
	private bool isClicked;
	public bool isOnClick = true;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// A direct call plays the animation at once, without the delay and without the click checks.
	/// </summary>
	public void PlayAnim () {
		obj.animation.Play(animationName);
	}
	
	void OnClick() {
		if (isOnClick && !isClicked) {
			Invoke ("PlayAnim", delayTime);
			if (isOneTime) {
				isClicked = true;
			}
		}
	}
}
