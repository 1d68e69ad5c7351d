/*
 * Builds the collection grid by adding one child for each figure number from 0 to 119 and summing
 * their owned flags. It then enables the grid and shows the owned share as a whole percentage.
 */
using UnityEngine;

public class FigureZukanManager : MonoBehaviour {

	public UIGrid gridObj;
	public GameObject listObj;
	public UILabel compLabel;
	public GameObject showWindow;

	float zukanMax = 120.0f;

	// Use this for initialization
	void Start () {
		ZukanCreate();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void ZukanCreate () {
		Debug.Log("ZukanCreate");
		//進捗カウント準備
		int getNum = 0;
		for (int i = 0; i < zukanMax; i++) {
			GameObject createObj = NGUITools.AddChild(gridObj.gameObject,listObj);
			createObj.name = i.ToString("000");
			FigureZukanChild child = createObj.GetComponent<FigureZukanChild>();
			getNum += child.InitChild(i,showWindow);
		}
		gridObj.enabled = true;
		//進捗算出
		float getComp = 0.0f;
		if (getNum != 0) {
			getComp = getNum / zukanMax;
		}
		Debug.Log("compText:"+getComp);
		// For example, 30 owned out of 120 gives 0.25, which "P0" shows as 25 percent.
		compLabel.text = getComp.ToString("P0");
	}
}
