using UnityEngine;
using System.Collections;

/// <summary>
/// Loads a scene chosen by an index stored in PlayerPrefs.
/// </summary>
public class CalneniaAutoLoading : MonoBehaviour {
    public string[] sceneName;
    public string flagName;
	// Use this for initialization
    void Start()
    {
        StartCoroutine(LoadNextScene());
    }
	
	// Update is called once per frame
    void Update()
    {
	}

    IEnumerator LoadNextScene()
    {
        yield return new WaitForSeconds(0.1f);
        // The stored index must be within sceneName, or this throws.
        Application.LoadLevelAsync(sceneName[PlayerPrefs.GetInt(flagName, 0)]);
    }
}
