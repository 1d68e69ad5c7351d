/*
 * The first click starts a coroutine that waits delayTime seconds and then loads sceneName; after
 * that, isClicked makes every later click do nothing.
 */
using UnityEngine;
using System.Collections;

public class UINextScene : MonoBehaviour {

	public float delayTime;
	public string sceneName;
	private bool isClicked;

	IEnumerator goNextScene() {
		Debug.Log("Goto1");
		yield return new WaitForSeconds(delayTime);
		Debug.Log("Goto2");
		Application.LoadLevel(sceneName);
	}

	public void NextScene () {
		StartCoroutine("goNextScene");
	}

	void OnClick() {
		if (!isClicked) {
			NextScene();
			isClicked = true;
		}
	}
}
