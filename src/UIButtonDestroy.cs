using UnityEngine;
using System.Collections;

/// <summary>
/// Destroys the target object delayTime seconds after a tap.
/// </summary>
public class UIButtonDestroy : MonoBehaviour {
    public float delayTime;
    public GameObject destroyObj;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    IEnumerator delayDestroy() {
        yield return new WaitForSeconds(delayTime);
        Destroy(destroyObj);
    }

    void OnClick() {
        // Each tap starts another delay; a later destroy of an already destroyed object is
        // ignored.
        StartCoroutine(delayDestroy());
    }
}
