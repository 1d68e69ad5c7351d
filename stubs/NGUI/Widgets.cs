// Stand-in for the NGUI widgets the scripts use: labels, sprites, grid, panel, scroll bar and NGUITools.AddChild.
using System.Linq;
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UISprite : MonoBehaviour
{
	public string spriteName = "";
	public float fillAmount = 1f;

	public void MakePixelPerfect() { }
}

public class UIScrollBar : MonoBehaviour
{
	public float value;
}

public class UIDrawCall
{
	public enum Clipping { None, SoftClip }
}

public class UIPanel : MonoBehaviour
{
	public UIDrawCall.Clipping clipping = UIDrawCall.Clipping.SoftClip;
}

/// <summary>When enabled, lays its children out in one column, in name order.</summary>
public class UIGrid : MonoBehaviour
{
	public float cellHeight = 100f;

	void OnEnable()
	{
		int row = 0;
		foreach (Transform child in transform.Cast<Transform>().OrderBy(t => t.gameObject.name))
		{
			child.localPosition = new Vector3(0, -cellHeight * row++, 0);
		}
	}
}

public static class NGUITools
{
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject child = (GameObject)Object.Instantiate(prefab);
		child.transform.parent = parent.transform;
		child.transform.localPosition = new Vector3(0, 0, 0);
		child.transform.localScale = new Vector3(1, 1, 1);
		return child;
	}
}
