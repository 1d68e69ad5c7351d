using UnityEngine;

/// <summary>
/// Has the novel GameManager run the scenario stored under nextScenarioName.
/// </summary>
public class CalneniaScenarioLoad : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GetComponent<Novel.GameManager>().loadScenario(PlayerPrefs.GetString("nextScenarioName","4_1_1"));
	}
}
