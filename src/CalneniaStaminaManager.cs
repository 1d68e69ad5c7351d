/*
 * Keeps a stamina count, capped at 5, in PlayerPrefs along with staminaTime, the DateTime ticks
 * that regeneration is measured from. While below the cap, Update credits one point per whole
 * spawnTime seconds elapsed. The object renames itself and survives scene loads so other scripts
 * find it by name, and it schedules Android local notifications on pause and cancels them on
 * resume.
 */
using UnityEngine;
using System;

public class CalneniaStaminaManager : MonoBehaviour {
	
	private long saveTime;//保存された時間
	private long nowTime;//現在の時間
	private long diffTime;//差分
	
	public long spawnTime = 1800;//30分毎に回復=1800秒 デバッグ時15秒にしてる

    private int staminaFlag = 5;//スタミナ
	private int staminaMax = 5;//スタミナ回復上限

    public bool notificationOk = true;

	// Use this for initialization
    void Awake()
    {
        gameObject.name = "CalneniaStaminaManager";
        DontDestroyOnLoad(gameObject);

        notificationOk = bool.Parse(PlayerPrefs.GetString("notificationOk", "true"));

        CancelNotification();
    }
	
	void Start () {
        nowTime = System.DateTime.Now.Ticks;

        //テストデータ
        if (string.Empty == PlayerPrefs.GetString("staminaTime"))
        {
            // GetString returns an empty string for a missing key, so on first run the clock
            // starts now.
            PlayerPrefs.SetString("staminaTime", nowTime.ToString());
        }

		saveTime = Convert.ToInt64(PlayerPrefs.GetString("staminaTime"));

        staminaFlag = PlayerPrefs.GetInt("staminaFlag", staminaMax);
	}
	
	// Update is called once per frame
	void Update () {
		if(staminaFlag < staminaMax)
		{
			CreateStamina();
		}
	}
	
	void CreateStamina()
	{
		SetDifftime();
		// Strictly greater: with spawnTime 1800, exactly 1800 s credits nothing, while 1801 s
		// credits one point.
		if(diffTime > spawnTime)
		{
            staminaFlag += (int)(diffTime / spawnTime);
            if (staminaFlag > staminaMax)
            {
                staminaFlag = staminaMax;
			}
            
            PlayerPrefs.SetInt("staminaFlag", staminaFlag);
            // Moves the timer on by the whole periods credited, so the leftover part of a period
            // counts towards the next heart; with 4000 s elapsed, 400 s of it is kept.
            PlayerPrefs.SetString("staminaTime", (saveTime + diffTime / spawnTime * spawnTime * TimeSpan.TicksPerSecond).ToString());
		}
	}
	
	void SetDifftime()
	{
		nowTime = System.DateTime.Now.Ticks;
        saveTime = Convert.ToInt64(PlayerPrefs.GetString("staminaTime"));
		diffTime = (nowTime - saveTime) / TimeSpan.TicksPerSecond;
	}
	
	public void UseStamina()
	{
        // At full, Update stops checking, so staminaTime may be long past; restarting it here
        // means the first point comes back a full period after this spend.
        if (staminaFlag == staminaMax)
		{
            nowTime = System.DateTime.Now.Ticks;
            PlayerPrefs.SetString("staminaTime", nowTime.ToString());
		}
        // No lower bound here; UIButtonEventStart only calls this with at least one point.
        staminaFlag--;
        PlayerPrefs.SetInt("staminaFlag", staminaFlag);
	}

    public void SetStaminaMax()
    {
        staminaFlag = staminaMax;
        PlayerPrefs.SetInt("staminaFlag", staminaFlag);
    }
    public void AddStamina()
    {
        // No cap here; UIBuyStamina only calls this below 5, and Update leaves a count above the
        // cap alone.
        staminaFlag++;
        PlayerPrefs.SetInt("staminaFlag", staminaFlag);
    }

    public int GetStamina()
    {
      	return staminaFlag;
	}
	
	public string GetTimeText()
	{
        string retStr = "00:00";

        if (staminaFlag < staminaMax)
		{
			SetDifftime();
            // Counts down to the next point, not to full: spawnTime 1800 and diffTime 125 leave
            // 1675 s, shown as 27:55.
            retStr = ((spawnTime - diffTime) / 60).ToString("00") + ":" + ((spawnTime - diffTime) % 60).ToString("00");
		}
		return retStr;
	}

    public int GetNotificationTime()
    {
        int retTime = 0;

        if (staminaFlag < staminaMax)
        {
            SetDifftime();
            // Seconds until full: 2 of 5 points, spawnTime 1800 and 300 s elapsed give 3 * 1800 -
            // 300 = 5100.
            retTime = (staminaMax - staminaFlag) * (int)spawnTime;
           
            retTime -= (int)diffTime;
        }

        return retTime;
    }

    void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus)
        {
            Debug.Log("CalneniaLocalNotification: applicationWillResignActive or onPause");
            SetNotification();
        }
        else
        {
            Debug.Log("CalneniaLocalNotification: applicationDidBecomeActive or onResume");
            CancelNotification();
        }
    }
    void CancelNotification()
    {
        AndroidNotificationManager.instance.CancelAllLocalNotifications();
    }
    public void SetNotification()
    {
        CancelNotification();

        if (notificationOk)
        {
            //メッセージタイトル
            string titleStr = "純愛ババア学園";
            //自然回復しない場合の時間はたぶん1日
            int forceTime = 1 * 24 * 60 * 60;

            //メッセージ本文
            //回復分
            string mailBodyStr = "(*´∀`*)ゝハートが回復したよ♪";

            //回復しない場合
            string mailBodyStr2 = "｡ﾟ(･´Д`･)ﾟ｡会いたいよぅ";

            // GetNotificationTime is 0 at full stamina, so then only the one-day reminder is set.
            if (GetNotificationTime() != 0)
            {
                AndroidNotificationManager.instance.ScheduleLocalNotification(titleStr, mailBodyStr, GetNotificationTime());
            }
          
            AndroidNotificationManager.instance.ScheduleLocalNotification(titleStr, mailBodyStr2, forceTime);
        }
    }

    public void SetNotificationFlag(bool flag)
    {
        // Disabling cancels pending notifications at once; enabling schedules nothing until the
        // next pause.
        if (!flag)
        {
            CancelNotification();
        }

        notificationOk = flag;
        PlayerPrefs.SetString("notificationOk", flag.ToString());
    }
    
    public bool GetNotificationOk()
    {
        return notificationOk;
    }
}
