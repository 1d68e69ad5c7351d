using UnityEngine;

public class CameraModeManager : MonoBehaviour{
	public GameObject[] bbaObj;

	// Use this for initialization
	void Start () {
		SpawnModel();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//モデルをカメラモードに生成
	void SpawnModel() {
		// The stored index picks the prefab; the model is turned 180 degrees to face the camera.
		GameObject chara = Instantiate(bbaObj[PlayerPrefs.GetInt("CameraModeManager_model",0)]) as GameObject;
		chara.transform.localEulerAngles = new Vector3(0,180,0);
	}
}
