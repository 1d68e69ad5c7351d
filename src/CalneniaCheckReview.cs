/*
 * Keeps itself across scene loads and, at start, sets the iOSReview104 preference to 1; when that
 * preference reads 0, it fetches a remote file and sets the flag if its text is exactly OK.
 */
using UnityEngine;
using System.Collections;

public class CalneniaCheckReview : MonoBehaviour {

    private string XMLFilePath = "http://www.apps.example/review/bbalove104.xml";
    
	// Use this for initialization
    void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }
    IEnumerator Start () {
        PlayerPrefs.SetInt("iOSReview104", 1);

        if (0 == PlayerPrefs.GetInt("iOSReview104", 0))
		{
            WWW www = new WWW(XMLFilePath);
            yield return www;
            Debug.Log("www:" + www.text);
            if ("OK" == www.text)
            {
                PlayerPrefs.SetInt("iOSReview104", 1);
            }
        }
	}
}
