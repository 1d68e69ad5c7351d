using UnityEngine;

public class CalneniaGachaManager : MonoBehaviour {

	//Inspectorで設定
	public UISprite gachaBallSprite;
	public GameObject[] gachaRareTextObj;
	public Transform modelRootObj;

	string goldBallName = "gacha_01";
	string silverBallName = "gacha_02";
	string normalBallName = "gacha_03";
	int[] chouGekiRareSet = new int[]{
		//picon
		96,97,98,99,
		//char
		104,105,106,107
	};
	int[] gekiRareSet = new int[]{
		//pos
		116,117,118,119,
		//char
		108,109,110,111,
		//pozi
		92,93,94,95,
		//picon
		84,85,86,87
	};
	int[] rareSet = new int[]{
		//pam
		112,113,114,115,
		//pointcam
		100,101,102,103,
		//charicon
		88,89,90,91,
		//shizuru
		80,81,82,83,
		//hiyamon
		76,77,78,79,
		//pointcamorange
		64,65,66,67,
		//physics
		56,57,58,59,
		//peacco
		52,53,54,55,
		//toomi
		44,45,46,47,
		//sannyus
		12,13,14,15,
		//fan
		8,9,10,11,
		//gun
		4,5,6,7
	};
	int[] normalSet = new int[]{
		//小麦
		72,73,74,75,
		//picon78
		68,69,70,71,
		//conchar
		60,61,62,63,
		//稲田
		48,49,50,51,
		//eight
		40,41,42,43,
		//hiyamon
		36,37,38,39,
		//kiss
		32,33,34,35,
		//nagat
		28,29,30,31,
		//tokico
		24,25,26,27,
		//dokuta
		20,21,22,23,
		//kitty
		16,17,18,19,
		//jochan
		0,1,2,3
	};

	// Use this for initialization
	void Start () {
		SetGacha();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void SetGacha () {
		//figurenumber
		int figureNum = 0;

		//超激
		int rand = Random.Range(0,100);
		if (rand == 0) {
			//figurenumber
			figureNum = chouGekiRareSet[Random.Range(0,chouGekiRareSet.Length)];
			
			gachaRareTextObj[2].SetActive(true);
			gachaBallSprite.spriteName = goldBallName;

		//激
		} else if (0 < rand && rand < 5) {
			//figurenumber
			figureNum = gekiRareSet[Random.Range(0,gekiRareSet.Length)];
			
			gachaRareTextObj[1].SetActive(true);
			gachaBallSprite.spriteName = goldBallName;

		//レア
		} else if (4 < rand && rand < 25) {
			//figurenumber
			figureNum = rareSet[Random.Range(0,rareSet.Length)];
			
			gachaRareTextObj[0].SetActive(true);
			gachaBallSprite.spriteName = silverBallName;

		//しょぼ
		} else {
			//figurenumber
			figureNum = normalSet[Random.Range(0,normalSet.Length)];
			
			gachaBallSprite.spriteName = normalBallName;
		}

		//フィギュア生成
		GameObject figureObj = Instantiate(Resources.Load("figure" + figureNum.ToString("000")))as GameObject;
		figureObj.transform.SetParent(modelRootObj);
		figureObj.transform.localPosition = new Vector3(0,-350,0);
		figureObj.transform.localEulerAngles = new Vector3(4,180,0);
		figureObj.transform.localScale = new Vector3(330,330,330);

		//getFlag増やしとく
		PlayerPrefs.SetInt("figureGet" + figureNum.ToString("000") ,PlayerPrefs.GetInt("figureGet" + figureNum.ToString("000"),0) + 1);

	}
}
