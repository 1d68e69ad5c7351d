/*
 * On a left click whose ray from the main camera hits any collider, this moves to the next
 * animation name, wrapping around, and crossfades to it. For objects named ba04 or ba03, some
 * animations also send messages to other components on the same object.
 */
using UnityEngine;

public class CameraModeChara : MonoBehaviour
{
	public string[] animName;
	int animNow;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0)) {
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast (ray.origin, ray.direction, out hit,Mathf.Infinity)) {
				animNow++;
				if (animNow >= animName.Length) {
					animNow = 0;
				}
				animation.CrossFade(animName[animNow]);

				if("ba04" == gameObject.name) {
					if("ba04_scau" == animName[animNow]) {
						gameObject.SendMessage("StartScauter");
					} else {
						gameObject.SendMessage("StopScauter");
					}
				}

				if("ba03" == gameObject.name) {
					if("ba03_tear" == animName[animNow]) {
						gameObject.SendMessage("Change");
					} else {
						gameObject.SendMessage("BackMaterial");
					}
				}
			}
		}
	}
}
