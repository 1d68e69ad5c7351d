/*
 * When this object's animation stops playing, spawns one copy of each of the four assigned objects
 * and destroys this one, with isEnd keeping it to once.
 */
using UnityEngine;

public class Nextobj2 : MonoBehaviour {
	
	public GameObject nextobj;	
	public GameObject nextobj1;	
	public GameObject nextobj2;	
	public GameObject nextobj3;
	//オブジェ
	private GameObject ob;
	private GameObject ob1;
	private GameObject ob2;
	private GameObject ob3;
	
	//終了したかのフラグ
	private bool isEnd;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(isEnd==false && animation.isPlaying == false){
			isEnd = true;
			// Each copy is made with no parent, at the position stored in the object it copies.
			ob = (GameObject)Instantiate(nextobj);
			ob1 = (GameObject)Instantiate(nextobj1);
			ob2 = (GameObject)Instantiate(nextobj2);
			ob3 = (GameObject)Instantiate(nextobj3);
			Destroy(this.gameObject);
		}
	}
}
