/*
 * Shows one character model in one pose, chosen by a figure number. SetFigure looks up a model
 * index and a pose index in a table. SetCharaModel then hides every model except that one and
 * records it in charaNow. SetPose must run after it, because it replaces the clip on the model in
 * charaNow. A debug button picks a random figure.
 */
using UnityEngine;

public class CalneniaFigureManager : MonoBehaviour {

	//参照を取る
	public GameObject[] charaModels;
	public AnimationClip[] poseClips;

	int charaNow;

	/// <summary>
	/// Row n holds {model, pose}; for example, figure 5 gives model 1 with pose 1.
	/// </summary>
	int[,] figureClipList = new int[,]{
		//t
		{0,0},{1,0},{2,0},{3,0},
		//s
		{0,1},{1,1},{2,1},{3,1},
		//b
		{0,2},{1,2},{2,2},{3,2},
		//m
		{0,3},{1,3},{2,3},{3,3}
	};

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void SetFigure (int figureNum) {
		SetCharaModel(figureClipList[figureNum,0]);
		SetPose(figureClipList[figureNum,1]);
	}

	void SetCharaModel(int charaNum) {
		//全部のモデルを非表示
		foreach (GameObject model in charaModels) {
			model.SetActive(false);
		}
		//引数のキャラだけ表示
		charaModels[charaNum].SetActive(true);
		charaNow = charaNum;
	}

	void SetPose(int poseNum) {
		if (0 < charaModels[charaNow].animation.GetClipCount()) {
			charaModels[charaNow].animation.RemoveClip(charaModels[charaNow].animation.clip);
		}
		charaModels[charaNow].animation.AddClip(poseClips[poseNum],"pose");
		//デフォルトも再生かけとく
		charaModels[charaNow].animation.Play("pose");
	}

	void OnGUI () {
		if (GUI.Button (new Rect (0, 0, Screen.width / 2, Screen.height / 10), "Random Change")) {
			// Length counts every element of the 16 by 2 table, so halving it gives the row count,
			// 16.
			int rand = Random.Range(0,figureClipList.Length / 2);
			Debug.Log(rand.ToString());
			SetFigure(rand);
		}
	}
}
