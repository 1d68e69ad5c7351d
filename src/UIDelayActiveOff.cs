using UnityEngine;

public class UIDelayActiveOff : MonoBehaviour {
	
	public float time;
	public GameObject hideObj;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

	}

	void OnClick () {
		// Each click schedules another ActiveOff; hideObj turns off time seconds later.
		Invoke("ActiveOff",time);
	}

	void ActiveOff () {
		hideObj.SetActive(false);
	}
}
