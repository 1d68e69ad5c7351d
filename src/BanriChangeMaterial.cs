/*
 * Swaps a skinned mesh's material: Start remembers the original, ChangeMaterial applies the
 * replacement after one second, and BackMaterial restores the original.
 */
using UnityEngine;

public class BanriChangeMaterial : MonoBehaviour {

	public new SkinnedMeshRenderer renderer;
	public Material material;
	Material baseMat;

	// Use this for initialization
	void Start () {
		//元のマテリアルを記憶
		baseMat = renderer.material;
	}

	public void ChangeMaterial () {
		Invoke("Change",1.0f);
	}

	public void Change () {
		Debug.Log("BanriChangeMaterial:Change");
		renderer.material = material;
	}

	public void BackMaterial () {
		renderer.material = baseMat;
	}
}
