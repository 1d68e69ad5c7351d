/*
 * Sets this object's sprite to one of four names, chosen by the saved EndingPicture index, which
 * defaults to 0.
 */
using UnityEngine;

public class EndingPicture : MonoBehaviour {

	UISprite sprite;
	string[] pictures = new string[]{
		"SR_tiyo",
		"SR_sayuri",
		"SR_banri",
		"SR_midori"
	};

	// Use this for initialization
	void Start () {
		sprite = gameObject.GetComponent<UISprite>();
		sprite.spriteName = pictures[PlayerPrefs.GetInt("EndingPicture",0)];
	}
}
