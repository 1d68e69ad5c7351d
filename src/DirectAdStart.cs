/*
 * Starts the DirectTap plugin when this component starts, after setting icon position and
 * orientation.
 */
using UnityEngine;
using DirectTapPluginAndroid;

public class DirectAdStart : MonoBehaviour {

    void Start () {
        new DirectTapPluginAndroid.Starter("YOUR_DIRECTTAP_APP_ID").SetIconPosition("'bottom'").SetFullScreenOrientation(2).Start();
    }
}
