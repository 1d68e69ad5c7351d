using UnityEngine;

public class Nextobj : MonoBehaviour {

	public GameObject nextobj;	
	//オブジェ
	private GameObject ob;

	//終了したかのフラグ
	private bool isEnd;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Once the animation stops, spawns one copy of nextobj and destroys this object.
		if(isEnd==false && animation.isPlaying == false){
			isEnd = true;
			ob = (GameObject)Instantiate(nextobj);
			print(this.gameObject.transform.parent);
			Destroy(this.gameObject);
		}
	}
}
