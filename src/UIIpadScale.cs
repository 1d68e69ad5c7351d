using UnityEngine;

public class UIIpadScale : MonoBehaviour {

	public bool debugFlag;
	public float setScale = 1.0f;

	// Use this for initialization
	void Start () {
		// Uniform setScale applies on iPad models, or anywhere when debugFlag is set.
		if (iPhoneSettings.model.Contains("iPad") || debugFlag)
		{
			this.gameObject.transform.localScale = new Vector3(setScale,setScale,setScale);
		}
	}

	// Update is called once per frame
	void Update () {

	}
}
