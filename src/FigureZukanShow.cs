/*
 * Each time the window is enabled, this destroys the model root's first child. It then loads the
 * figure prefab whose number is saved under figureShowWindow and places it under the root with a
 * fixed position, rotation and scale.
 */
using UnityEngine;

public class FigureZukanShow : MonoBehaviour {

	public GameObject modelRootObj;

	void OnEnable () {
		RemoveFigure();
		SetFigure(PlayerPrefs.GetInt("figureShowWindow",0));
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void RemoveFigure () {
		if (0 < modelRootObj.transform.childCount) {//1つ以上あったら
			Destroy(modelRootObj.transform.GetChild(0).gameObject);
		}
	}
	
	void SetFigure (int num) {
		// The resource name is "figure" plus three digits; for example, 7 gives "figure007".
		GameObject figureObj = Instantiate(Resources.Load("figure" + num.ToString("000")))as GameObject;
		figureObj.transform.parent = modelRootObj.transform;
		figureObj.transform.localPosition = new Vector3(0,-150,0);
		figureObj.transform.localEulerAngles = new Vector3(0,180,0);
		figureObj.transform.localScale = new Vector3(150,150,150);
	}
}
