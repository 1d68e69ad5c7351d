using UnityEngine;

/// <summary>
/// One month row of the event gallery; entry i is the scenario month_(i/2+1)_(i%2+1).
/// </summary>
public class ZukanChildSet : MonoBehaviour {
    public ZukanChild[] zukanChild;

    /// <summary>
    /// month is the calendar month less one; returns how many entries are unlocked.
    /// </summary>
    public int ZukanInit(int month) {
        int goodEvent = 0;
        for (int i = 0; i < zukanChild.Length; i++) {
            string sceneName = (month + 1).ToString() + "_" + (i / 2 + 1).ToString() + "_" + (i % 2 + 1).ToString();
            bool isOk = PlayerPrefs.GetInt(sceneName, 0) == 1;
            zukanChild[i].InitChild(sceneName, isOk);
            if (isOk) {
                goodEvent++;
            }
        }
        return goodEvent;
    }
}
