using UnityEngine;

/// <summary>
/// This script shows how it's possible to create fairly complex continuous animations with just one line of code.
/// </summary>

[ExecuteInEditMode]
public class UIAnimatedFill : MonoBehaviour
{
	UISprite mWidget;
	UIPanel mPanel;
	
	/// Fill amount (0 to 1 range).
	[Range(0f, 1f)] public float fill = 1f;
	
	/// <summary>
	/// Sets the fill at once so the first frame is right before LateUpdate runs.
	/// </summary>
	void OnEnable () { mWidget = GetComponent<UISprite>(); LateUpdate(); }

	void LateUpdate ()
	{
		if (mWidget != null)
		{
			mWidget.fillAmount = fill;
		}
	}
}
