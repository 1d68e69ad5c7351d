using UnityEngine;

public class UILabeRandom : MonoBehaviour {

	public string[] messages;
	public float changeTime;
	private float timeNow;
	
	private UILabel myLabel;

	// Use this for initialization
	void Start () {
		timeNow = changeTime;
		myLabel = gameObject.GetComponent<UILabel>();
	}

	// Update is called once per frame
	void Update () {
		timeNow -= Time.deltaTime;
		if (timeNow < 0) {
			// The integer Range excludes Length, so every message can appear; an empty array
			// throws.
			myLabel.text = messages[Random.Range(0, messages.Length)];
			timeNow = changeTime;
		}
	}
}
