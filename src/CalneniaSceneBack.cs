using UnityEngine;

public class CalneniaSceneBack : MonoBehaviour {

	public float time;
	public string sceneName;

	// Use this for initialization
	void Start () {
		// Waits the set time before loading the scene asynchronously.
		Invoke("BackScene",time);
	}

	//移りきってから呼び出したかったので
	void BackScene () {
		Application.LoadLevelAsync(sceneName);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
