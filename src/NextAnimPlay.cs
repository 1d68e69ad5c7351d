using UnityEngine;

/// <summary>
/// Queues the animations in order; each waits for the one before to finish.
/// </summary>
public class NextAnimPlay : MonoBehaviour {
    public string[] nextAnim;
    
    // Use this for initialization
	void Start () {
        foreach (string tmp in nextAnim) {
            animation.PlayQueued(tmp, QueueMode.CompleteOthers);
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
