using UnityEngine;

public class CalneniaMemoryClear : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
        // Frees assets no longer referenced, when a scene with this starts.
        Resources.UnloadUnusedAssets();
	}
}
