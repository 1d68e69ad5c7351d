/*
 * On Awake, turns clipping off on this object's UIPanel.
 */
using UnityEngine;

public class UIPanelAlwaysOnScreen : MonoBehaviour {
 
    void Awake() {
        UIPanel panel = this.GetComponent<UIPanel>();
        panel.clipping = UIDrawCall.Clipping.None;
    }

    void Update () {

    }
}
