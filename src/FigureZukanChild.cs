/*
 * One collection entry. InitChild shows the figure's sprite if its saved figureGet count is above
 * zero, or a placeholder otherwise, and returns 1 or 0 for the progress count. Clicking an owned
 * entry stores its number and opens the shared show window.
 */
using UnityEngine;

public class FigureZukanChild : MonoBehaviour {

	public UISprite sprite;
	public string okSpriteName;
	public string ngSpriteName;
	public GameObject figureShowWindow;

	bool isTapOk;
	int myListNum;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

	public int InitChild (int listNum , GameObject window) {
		figureShowWindow = window;
		//figureGet001(仮判定)
		if (0 < PlayerPrefs.GetInt("figureGet" + listNum.ToString("000"),0)) {
			isTapOk = true;
		}

		if (isTapOk) {
			sprite.spriteName = "figure" + listNum.ToString("000");
			sprite.MakePixelPerfect();
		} else {
			sprite.spriteName = ngSpriteName;
		}
		myListNum = listNum;

		//進捗渡し
		int getNum = 0;
		if (isTapOk) {
			getNum = 1;
		}
		return getNum;
	}

	void OnClick () {
		if (isTapOk) {
			PlayerPrefs.SetInt("figureShowWindow",myListNum);
			figureShowWindow.SetActive(true);
		}
	}
}
