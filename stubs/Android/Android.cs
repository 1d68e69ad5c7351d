// Stand-in for the Android native plug-ins (notifications, dialogs, camera gallery, share, rating page): each prints what the device would do.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>One object of T, made on first use and kept across scene loads.</summary>
public class SA_Singleton<T> : MonoBehaviour where T : MonoBehaviour, new()
{
	static T made;

	public static T instance
	{
		get
		{
			if (made == null)
			{
				GameObject go = new GameObject(typeof(T).Name);
				DontDestroyOnLoad(go);
				made = go.AddComponent<T>();
			}
			return made;
		}
	}
}

public class LocalNotification
{
	public string title;
	public string message;
	public int seconds;
}

public class AndroidNotificationManager : SA_Singleton<AndroidNotificationManager>
{
	public readonly List<LocalNotification> scheduled = new List<LocalNotification>();

	/// <summary>
	/// No system notification is scheduled: the notification is only added to scheduled, and the
	/// returned count serves as its id.
	/// </summary>
	public int ScheduleLocalNotification(string title, string message, int seconds)
	{
		scheduled.Add(new LocalNotification { title = title, message = message, seconds = seconds });
		Debug.Log("Android: notification in " + seconds + " s: " + title + " / " + message);
		return scheduled.Count;
	}

	public void CancelAllLocalNotifications()
	{
		scheduled.Clear();
		Debug.Log("Android: all notifications cancelled");
	}
}

public class AndroidMessage
{
	public static AndroidMessage Create(string title, string message)
	{
		Debug.Log("Android: dialog " + title + ": " + message);
		return new AndroidMessage();
	}
}

public class GallerySaveResult { }

public class AndroidCamera : SA_Singleton<AndroidCamera>
{
	public event Action<GallerySaveResult> OnImageSaved;
	int savedAt = -1;

	/// <summary>
	/// No image reaches the gallery; OnImageSaved fires from Update on a later frame with an empty
	/// result.
	/// </summary>
	public void SaveScreenshotToGallery()
	{
		Debug.Log("Android: screenshot saved to the gallery");
		savedAt = Time.frameCount;
	}

	void Update()
	{
		if (savedAt < 0 || savedAt >= Time.frameCount) return;
		savedAt = -1;
		if (OnImageSaved != null) OnImageSaved(new GallerySaveResult());
	}
}

public static class AndroidSocialGate
{
	public static void StartShareIntent(string caption, string message, Texture2D texture, string packageNamePattern)
	{
		Debug.Log("Android: share to " + packageNamePattern + ": " + message + (texture != null ? " with image" : ""));
	}
}

public static class AndroidNativeUtility
{
	public static void OpenAppRatingPage(string url)
	{
		Debug.Log("Android: open rating page " + url);
	}
}
