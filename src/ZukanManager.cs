/*
 * Builds the gallery: for each of the 12 month values it adds a listObj copy under the grid, named
 * by its index, and lets its ZukanChildSet set it up, summing the counts returned. The grid is
 * then enabled to lay the children out, and the sum is shown as a percentage of 72. CloseZukan
 * hides every closeObj.
 */
using UnityEngine;

public class ZukanManager : MonoBehaviour {
    public UIGrid gridObj;
    public GameObject listObj;
    public UILabel compLabel;
    public GameObject[] closeObj;
	// Use this for initialization

    int[] monthList = new int[]{ 3,4,5,6,7,8,9,10,11,0,1,2};
    float zukanMax = 72f; 
	void Start () {
        ZukanCreate();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void ZukanCreate()
    {
        Debug.Log("ZukanCreate");
        int goodEvent = 0;
        for (int i = 0; i < monthList.Length; i++) {
            GameObject eventObj = NGUITools.AddChild(gridObj.gameObject, listObj);
            eventObj.name = i.ToString("00");
            ZukanChildSet set = eventObj.GetComponent<ZukanChildSet>();
            goodEvent += set.ZukanInit(monthList[i]);
        }

        //表示並び替え
        gridObj.enabled = true;

        float compText = 0f;
        if (0 != goodEvent) {
            // An int over a float gives a fraction: 18 good events make 18 / 72 = 0.25, which P0
            // shows as 25 percent.
            compText = goodEvent / zukanMax;
        }
        Debug.Log("compText:" + compText.ToString());
        
        compLabel.text = compText.ToString("P0");
    }
    public void CloseZukan()
    {
        foreach (GameObject child in closeObj)
        {
            child.SetActive(false);
        }
    }
}
