using UnityEngine;

/// <summary>
/// Builds each scene's objects as its scene file would, every field the scripts use set; blank objects stand for art.
/// </summary>
public static partial class Scenes
{
	public static void Register()
	{
		Engine.RegisterScene("loading", Loading);
		Engine.RegisterScene("opening", Opening);
		Engine.RegisterScene("home", Home);
		RegisterEventScenes();
		RegisterFigureScenes();
		for (int i = 0; i < 120; i++)
		{
			string name = "figure" + i.ToString("000");
			Engine.Prefab(new GameObject(name), name);
		}
	}

	static partial void RegisterEventScenes();
	static partial void RegisterFigureScenes();
	static partial void HomeMain();
	static partial void HomeGallery();
	static partial void HomeFigures();

	static GameObject Obj(string name, GameObject parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.SetActive(active);
		return go;
	}

	static T Add<T>(GameObject go) where T : Component, new()
	{
		return go.AddComponent<T>();
	}

	/// <summary>An Animation with one clip a name, each one second long; the first is the default clip.</summary>
	static Animation Anim(GameObject go, bool playAutomatically, params string[] clips)
	{
		Animation animation = go.AddComponent<Animation>();
		animation.playAutomatically = playAutomatically;
		foreach (string clip in clips)
		{
			AnimationClip made = new AnimationClip(clip, 1f);
			animation.AddClip(made, clip);
			if (animation.clip == null) animation.clip = made;
		}
		return animation;
	}

	static UILabel Label(string name, GameObject parent = null, string text = "")
	{
		UILabel label = Add<UILabel>(Obj(name, parent));
		label.text = text;
		return label;
	}

	static UISprite Sprite(string name, GameObject parent = null, string spriteName = "")
	{
		UISprite sprite = Add<UISprite>(Obj(name, parent));
		sprite.spriteName = spriteName;
		return sprite;
	}

	static void Loading()
	{
		Add<CalneniaCoinManager>(Obj("CalneniaCoinManager"));
		CalneniaHeartManager heart = Add<CalneniaHeartManager>(Obj("CalneniaHeartManager"));
		Add<CalneniaScenarioManager>(Obj("CalneniaScenarioManager")).heartManager = heart;
		CalneniaStaminaManager stamina = Add<CalneniaStaminaManager>(Obj("CalneniaStaminaManager"));
		Add<CalneniaVolumeManager>(Obj("CalneniaVolumeManager"));
		Add<CalneniaTapjoy>(Obj("calneniaTapjoy"));
		Add<AdfurikunUtility>(Obj("AdfurikunUtility"));
		GameObject directAd = Obj("directAd");
		Add<DirectAdStart>(directAd);
		Add<DirectAdExit>(directAd).notification = stamina;
		Add<CalneniaCheckReview>(Obj("checkReview"));
		GameObject loader = Obj("loader");
		CalneniaAutoLoading loading = Add<CalneniaAutoLoading>(loader);
		loading.sceneName = new string[] { "opening", "home" };
		loading.flagName = "playerNameIsOpen";
		Add<CalneniaMemoryClear>(loader);
		Add<SetFPS>(loader).fps = 30;
	}

	static void Opening()
	{
		GameObject opening = Obj("opening");
		Add<CalneniaOpeningControl>(opening);
		CalneniaSceneBack back = Add<CalneniaSceneBack>(opening);
		back.time = 3f;
		back.sceneName = "home";
	}

	static void Home()
	{
		HomeMain();
		HomeGallery();
		HomeFigures();
	}
}
