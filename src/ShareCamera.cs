/*
 * On click, asks for a screenshot to be saved to the gallery, then at the end of the frame copies
 * the screen into a texture given to every ShareManager, hides gameCol if it is set, shows the
 * share UI and deactivates itself. Clicks are ignored for two seconds after one is accepted.
 */
using UnityEngine;
using System.Collections;

public class ShareCamera : MonoBehaviour {
    public ShareManager[] share;
    public GameObject shareUi;
    public GameObject gameCol;
    bool clickOk = true;

	// Use this for initialization
    void Start()
    {
	
	}
	
	// Update is called once per frame
    void Update()
    {
	
	}

    void OnClick()
    {
        if (clickOk)
        {
            AndroidCamera.instance.OnImageSaved += OnImageSaved;
            AndroidCamera.instance.SaveScreenshotToGallery();

            clickOk = false;
            Invoke("SetClickOk", 2f);

            StartCoroutine(PostScreenshot());
        }
    }

    void SetClickOk()
    {
        clickOk = true;
    }

    IEnumerator PostScreenshot()
    {
        // ReadPixels reads the current frame buffer, so it has to wait until the frame has
        // finished rendering.
        yield return new WaitForEndOfFrame();

        int width = Screen.width;
        int height = Screen.height;
        Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);
        tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
        tex.Apply();
        foreach (ShareManager tmpShare in share)
        {
            tmpShare.SetShareTexture(tex);
        }
        if (gameCol != null)
        {
            gameCol.SetActive(false);
        }
        shareUi.SetActive(true);

        gameObject.SetActive(false);
    }

    void OnImageSaved(GallerySaveResult result) {
        AndroidCamera.instance.OnImageSaved -= OnImageSaved;
    }
}
