/*
 * Keeps a sound on or off flag, saved as a True or False string preference, and applies it to the
 * global AudioListener volume as 0.5 or 0. The object renames itself and survives scene loads so
 * UIButtonAudioSet can find it by name.
 */
using UnityEngine;

public class CalneniaVolumeManager : MonoBehaviour {

    private bool isSoundOk = true;

	// Use this for initialization
    void Start()
    {
        gameObject.name = "CalneniaVolumeManager";
        DontDestroyOnLoad(gameObject);

        isSoundOk = bool.Parse(PlayerPrefs.GetString("UIButtonAudioSet_isSoundOk", "true"));

        SetVolume();
    }
	
	// Update is called once per frame
    void Update()
    {
	
	}

    void SetVolume()
    {
        if (isSoundOk)
        {
            AudioListener.volume = 0.5f;
        }
        else
        {
            AudioListener.volume = 0f;
        }
    }

    public void SetSoundFlag(bool flag)
    {
        isSoundOk = flag;
        SetVolume();

        PlayerPrefs.SetString("UIButtonAudioSet_isSoundOk", flag.ToString());
    }
    
    public bool GetSoundOk()
    {
        return isSoundOk;
    }
}
