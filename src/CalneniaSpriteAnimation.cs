/*
 * Cycles a UISprite through the spriteSet names, holding each for its own time; Update counts the
 * timer down, and ChangeSprite moves to the next entry, wrapping to the first, with times cut to a
 * third in feaver mode.
 */
using UnityEngine;

[System.Serializable]
public class AnimSet {
    public string spriteName;
    public float time;
}
public class CalneniaSpriteAnimation : MonoBehaviour {
	public AnimSet[] spriteSet;

    int spriteNow = 0;
    int spriteMax = 0;

    float timeNow = 0;

    UISprite sprite;
    public bool isFeaverMode = false;

	// Use this for initialization
	void Start () {
        Init();
	}
	
	// Update is called once per frame
	void Update () {
        timeNow -= Time.deltaTime;
        if (timeNow < 0)
        {
            ChangeSprite();
        }
	}

    void Init()
    {
        sprite = gameObject.GetComponent<UISprite>();
        spriteMax = spriteSet.Length;
        // spriteSet must not be empty; entry 0's time runs first, but its sprite name is only
        // applied after a wrap.
        timeNow = spriteSet[spriteNow].time;
    }

    void ChangeSprite()
    {
        spriteNow++;
        if (spriteNow >= spriteMax)
        {
            spriteNow = 0;
        }

        sprite.spriteName = spriteSet[spriteNow].spriteName;
        timeNow = spriteSet[spriteNow].time;
        if (isFeaverMode) {
            timeNow = timeNow / 3;
        }
    }
}
