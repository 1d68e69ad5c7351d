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

	/// <summary>The home screen: characters, start button, hearts, coins, shops, settings and the name window.</summary>
	static void HomeMain()
	{
		GameObject stamina = GameObject.Find("CalneniaStaminaManager");
		GameObject wipe = Obj("wipe_root_anim");
		Anim(wipe, false, "wipe_in");

		CalneniaHomeBba bba = Add<CalneniaHomeBba>(Obj("CalneniaHomeBba"));
		string[] names = { "tiyo", "sayuri", "banri", "midori" };
		bba.bbaStatus = new HomeBBAStatus[4];
		for (int i = 0; i < 4; i++)
		{
			bba.bbaStatus[i] = new HomeBBAStatus { name = names[i], model = Obj("ba0" + (i + 1)) };
		}
		bba.nameLabel = Label("bbaName");
		bba.heartGauge = Sprite("heartGauge");
		bba.startButtonText = Sprite("startText", null, "btn_txt_hajimeru");
		bba.midoriCaution = Obj("midoriCaution");

		GameObject start = Obj("startButton");
		Anim(start, false, "com_btn_on_alpha");
		UIButtonEventStart eventStart = Add<UIButtonEventStart>(start);
		eventStart.buttonObj = start;
		eventStart.wipeObj = wipe;
		bba.startButton = start;

		GameObject arrows = Obj("arrows");
		bba.arrowButton = arrows;
		UISendMessage left = Add<UISendMessage>(Obj("arrowLeft", arrows));
		left.target = bba.gameObject;
		left.message = "ButtonLeft";
		UISendMessage right = Add<UISendMessage>(Obj("arrowRight", arrows));
		right.target = bba.gameObject;
		right.message = "ButtonRight";

		Add<CalneniaMonthLabel>(Label("month").gameObject);
		Add<CalneniaCoinLabel>(Label("coin").gameObject);
		Add<UILabelStaminaTime>(Label("staminaTime").gameObject);
		GameObject hearts = Obj("stamina");
		UISpriteStamina heartIcons = Add<UISpriteStamina>(hearts);
		heartIcons.staminaObj = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			heartIcons.staminaObj[i] = Sprite("stamina" + i, hearts, "heart").gameObject;
		}

		GameObject coinShop = Obj("coinShop", null, false);
		GameObject shop = Obj("shop", null, false);
		eventStart.shopUI = shop;
		Add<UIButtonShowSubWindow>(Obj("shopButton")).showObj = new[] { shop };
		Add<UIBuyStamina>(Obj("buyStamina", shop)).doBuyCoinUI = coinShop;
		UIBuyMonth monthNext = Add<UIBuyMonth>(Obj("monthNext", shop));
		monthNext.isPlus = true;
		monthNext.doBuyCoinUI = coinShop;
		Add<UIBuyMonth>(Obj("monthBack", shop)).doBuyCoinUI = coinShop;
		string[] heartModes = { "heartUp", "1", "heartDown", "0" };
		for (int i = 0; i < 4; i += 2)
		{
			UIButtonSetPrefs mode = Add<UIButtonSetPrefs>(Obj(heartModes[i], shop));
			mode.formatName = FormatName.Int;
			mode.prefName = "UIButtonDrag_isPlus";
			mode.pref = heartModes[i + 1];
		}
		bba.shopHeartGauge = new UISprite[3];
		for (int i = 0; i < 3; i++)
		{
			bba.shopHeartGauge[i] = Sprite("shopGauge" + i, shop);
			UIButtonDrag heart = Add<UIButtonDrag>(Obj("heart" + i, shop));
			heart.charaNum = i;
			heart.doBuyCoinUI = coinShop;
		}
		GameObject gachaSub = Obj("gachaSub", shop, false);
		Add<UIButtonShowSubWindow>(Obj("gachaButton", shop)).showObj = new[] { gachaSub };
		UIBuyGacha gacha = Add<UIBuyGacha>(Obj("gacha", gachaSub));
		gacha.gachaSubWindow = new[] { gachaSub };
		gacha.doBuyCoinUI = coinShop;
		UIDelayActiveOff shopClose = Add<UIDelayActiveOff>(Obj("shopClose", shop));
		shopClose.time = 0.2f;
		shopClose.hideObj = shop;

		CalneniaAndroidIab iab = Add<CalneniaAndroidIab>(Obj("iab"));
		iab.nameLabels = new UILabel[3];
		iab.priceLabels = new UILabel[3];
		for (int i = 0; i < 3; i++)
		{
			iab.nameLabels[i] = Label("coinName" + i, coinShop);
			iab.priceLabels[i] = Label("coinPrice" + i, coinShop);
		}
		GameObject coinShopButton = Obj("coinShopButton");
		Add<UIButtonShowSubWindow>(coinShopButton).showObj = new[] { coinShop };
		UISendMessage init = Add<UISendMessage>(coinShopButton);
		init.target = iab.gameObject;
		init.message = "init";
		UIDelayActiveOff coinShopClose = Add<UIDelayActiveOff>(Obj("coinShopClose", coinShop));
		coinShopClose.time = 0.2f;
		coinShopClose.hideObj = coinShop;

		UISprite soundSprite = Sprite("sound");
		UIButtonAudioSet sound = Add<UIButtonAudioSet>(soundSprite.gameObject);
		sound.buttonSprite = soundSprite;
		sound.okSpriteName = "btn_sound_on";
		sound.ngSpriteName = "btn_sound_off";
		foreach (bool flag in new[] { true, false })
		{
			UIButtonSendBool notify = Add<UIButtonSendBool>(Obj(flag ? "notifyOn" : "notifyOff"));
			notify.sendObj = stamina;
			notify.message = "SetNotificationFlag";
			notify.flag = flag;
		}

		GameObject nameWindow = Obj("nameWindow");
		Add<UINameWindow>(nameWindow);
		UILabel nameInput = Label("nameInput", nameWindow);
		Add<UINameSave>(nameInput.gameObject).saveFlagName = "playerName";
		GameObject nameOk = Obj("nameOk", nameWindow);
		UISendMessage save = Add<UISendMessage>(nameOk);
		save.target = nameInput.gameObject;
		save.message = "SaveName";
		UIDelayActiveOff close = Add<UIDelayActiveOff>(nameOk);
		close.time = 0.1f;
		close.hideObj = nameWindow;
	}
}
