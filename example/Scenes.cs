/*
 * Builds each scene's objects in code. Register ties ten scene names to builder methods through
 * Engine.RegisterScene and hands 120 blank figure objects to Engine.Prefab. Builders make objects
 * with Obj and add components with Add and its Anim, Label, Sprite and Closer helpers. They then
 * set the component fields that wire buttons to windows, senders to their targets and managers to
 * their parts. Objects meant to appear later start inactive, and template rows and models go
 * through Engine.Prefab. Home is three builders run in order, and HomeMain looks up by name the
 * stamina manager that Loading makes.
 */
using UnityEngine;

/// <summary>
/// Builds each scene's objects as its scene file would, every field the scripts use set; blank objects stand for art.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Engine.RegisterScene("loading", Loading);
		Engine.RegisterScene("opening", Opening);
		Engine.RegisterScene("home", Home);
		// This scene name is also the scenario CalneniaScenarioLoad falls back to when
		// nextScenarioName is unset.
		Engine.RegisterScene("4_1_1", Event);
		Engine.RegisterScene("demo", Demo);
		Engine.RegisterScene("ending_fix", Ending);
		Engine.RegisterScene("gacha", Gacha);
		Engine.RegisterScene("cameraMode", CameraMode);
		Engine.RegisterScene("figure", FigureViewer);
		Engine.RegisterScene("capture", Capture);
		// Names run from figure000 to figure119, e.g. i = 7 gives "figure007"; each blank object
		// is registered under its own name.
		for (int i = 0; i < 120; i++)
		{
			string name = "figure" + i.ToString("000");
			Engine.Prefab(new GameObject(name), name);
		}
	}


	/// <summary>
	/// The parent is set before SetActive, and active false makes the object start inactive.
	/// </summary>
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

	/// <summary>
	/// Text defaults to empty, so such a label prints text="" in Program's show command.
	/// </summary>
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

	/// <summary>A close button: hides the window time seconds after a tap.</summary>
	static void Closer(GameObject button, float time, GameObject window)
	{
		UIDelayActiveOff close = Add<UIDelayActiveOff>(button);
		close.time = time;
		close.hideObj = window;
	}

	/// <summary>
	/// Managers and ad helpers for the whole game. The scenario manager is given the heart manager,
	/// and the exit ad the stamina manager, as references.
	/// </summary>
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
		// The start and exit ads share one object.
		Add<DirectAdStart>(directAd);
		Add<DirectAdExit>(directAd).notification = stamina;
		Add<CalneniaCheckReview>(Obj("checkReview"));
		GameObject loader = Obj("loader");
		CalneniaAutoLoading loading = Add<CalneniaAutoLoading>(loader);
		// Both scene names and the flag name are given to CalneniaAutoLoading. The same loader
		// object also carries the memory clear and the 30 FPS setting.
		loading.sceneName = new string[] { "opening", "home" };
		loading.flagName = "playerNameIsOpen";
		Add<CalneniaMemoryClear>(loader);
		Add<SetFPS>(loader).fps = 30;
	}

	static void Opening()
	{
		GameObject opening = Obj("opening");
		Add<CalneniaOpeningControl>(opening);
		// Here CalneniaSceneBack is given 3 seconds and the home scene, whereas Demo gives it 5
		// seconds and the event scene.
		CalneniaSceneBack back = Add<CalneniaSceneBack>(opening);
		back.time = 3f;
		back.sceneName = "home";
	}

	static void Home()
	{
		// All three builders add to the one home scene.
		HomeMain();
		HomeGallery();
		HomeFigures();
	}

	/// <summary>The home screen: characters, start button, hearts, coins, shops, settings and the name window.</summary>
	static void HomeMain()
	{
		// This object comes from the loading scene. The two notification buttons below send to
		// whatever Find returns, so building home without a prior loading scene leaves them a null
		// target.
		GameObject stamina = GameObject.Find("CalneniaStaminaManager");
		GameObject wipe = Obj("wipe_root_anim");
		// The wipe clip does not play on its own; the start button's UIButtonEventStart holds this
		// object as wipeObj.
		Anim(wipe, false, "wipe_in");

		CalneniaHomeBba bba = Add<CalneniaHomeBba>(Obj("CalneniaHomeBba"));
		string[] names = { "tiyo", "sayuri", "banri", "midori" };
		bba.bbaStatus = new HomeBBAStatus[4];
		// Status i pairs names[i] with model ba0(i+1), e.g. i = 3 gives "midori" with "ba04".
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
		// Both arrows are children of arrows, which CalneniaHomeBba holds as arrowButton. They
		// send ButtonLeft or ButtonRight to the CalneniaHomeBba object.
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
		// Five heart sprites, stamina0 to stamina4, in the order UISpriteStamina receives them.
		for (int i = 0; i < 5; i++)
		{
			heartIcons.staminaObj[i] = Sprite("stamina" + i, hearts, "heart").gameObject;
		}

		// Both shops start hidden, and every buy button inside shop names coinShop as its
		// doBuyCoinUI.
		GameObject coinShop = Obj("coinShop", null, false);
		GameObject shop = Obj("shop", null, false);
		eventStart.shopUI = shop;
		Add<UIButtonShowSubWindow>(Obj("shopButton")).showObj = new[] { shop };
		Add<UIBuyStamina>(Obj("buyStamina", shop)).doBuyCoinUI = coinShop;
		UIBuyMonth monthNext = Add<UIBuyMonth>(Obj("monthNext", shop));
		monthNext.isPlus = true;
		monthNext.doBuyCoinUI = coinShop;
		// monthBack leaves isPlus as UIBuyMonth has it; only monthNext sets it true.
		Add<UIBuyMonth>(Obj("monthBack", shop)).doBuyCoinUI = coinShop;
		string[] heartModes = { "heartUp", "1", "heartDown", "0" };
		// heartModes holds name and value pairs, so i steps by 2. i = 0 makes heartUp storing "1"
		// and i = 2 makes heartDown storing "0", both under UIButtonDrag_isPlus.
		for (int i = 0; i < 4; i += 2)
		{
			UIButtonSetPrefs mode = Add<UIButtonSetPrefs>(Obj(heartModes[i], shop));
			mode.formatName = FormatName.Int;
			mode.prefName = "UIButtonDrag_isPlus";
			mode.pref = heartModes[i + 1];
		}
		bba.shopHeartGauge = new UISprite[3];
		// Three shop gauges and three heart buttons, with charaNum 0 to 2 only.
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
		Closer(Obj("shopClose", shop), 0.2f, shop);

		CalneniaAndroidIab iab = Add<CalneniaAndroidIab>(Obj("iab"));
		iab.nameLabels = new UILabel[3];
		iab.priceLabels = new UILabel[3];
		// Three name and price label pairs for coin products, all inside coinShop.
		for (int i = 0; i < 3; i++)
		{
			iab.nameLabels[i] = Label("coinName" + i, coinShop);
			iab.priceLabels[i] = Label("coinPrice" + i, coinShop);
		}
		GameObject coinShopButton = Obj("coinShopButton");
		Add<UIButtonShowSubWindow>(coinShopButton).showObj = new[] { coinShop };
		// coinShopButton carries two components: one shows coinShop, the other sends init to the
		// iab object.
		UISendMessage init = Add<UISendMessage>(coinShopButton);
		init.target = iab.gameObject;
		init.message = "init";
		Closer(Obj("coinShopClose", coinShop), 0.2f, coinShop);

		UISprite soundSprite = Sprite("sound");
		UIButtonAudioSet sound = Add<UIButtonAudioSet>(soundSprite.gameObject);
		sound.buttonSprite = soundSprite;
		sound.okSpriteName = "btn_sound_on";
		sound.ngSpriteName = "btn_sound_off";
		// notifyOn sends SetNotificationFlag with true to the stamina manager, and notifyOff sends
		// false.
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
		// nameOk sends SaveName to the input object, which holds the UINameSave. It also hides the
		// name window 0.1 seconds after the tap.
		GameObject nameOk = Obj("nameOk", nameWindow);
		UISendMessage save = Add<UISendMessage>(nameOk);
		save.target = nameInput.gameObject;
		save.message = "SaveName";
		Closer(nameOk, 0.1f, nameWindow);
	}

	// The event scene where the novel scripts run, and the scenes its commands open: the demo and the ending.
	static void Event()
	{
		GameObject ui = Obj("UI event");
		// All five event panels and the back button start inactive under UI event, and the back
		// button leads to home.
		UIEventManager events = Add<UIEventManager>(ui);
		events.uiUp = Obj("eventUp", ui, false);
		events.uiUp2 = Obj("eventUp2", ui, false);
		events.uiDown = Obj("eventDown", ui, false);
		events.uiJewel = Obj("eventJewel", ui, false);
		events.uiWarning = Obj("eventWarning", ui, false);
		events.backButton = Obj("backButton", ui, false);
		Add<UINextScene>(events.backButton).sceneName = "home";

		GameObject[] charas = new GameObject[4];
		// Characters ba01 to ba04 each play their idle clip automatically and also hold a smile
		// clip.
		for (int i = 0; i < 4; i++)
		{
			string name = "ba0" + (i + 1);
			charas[i] = Obj(name);
			Anim(charas[i], true, name + "_idle", name + "_smile");
		}
		// Only ba03 gets a skinned mesh, with a base material and the tear material given to
		// BanriChangeMaterial. Only ba04 gets a disabled Animator, handed to MidoriScauter.
		SkinnedMeshRenderer body = Add<SkinnedMeshRenderer>(charas[2]);
		body.material = new Material("base");
		BanriChangeMaterial banri = Add<BanriChangeMaterial>(charas[2]);
		banri.renderer = body;
		banri.material = new Material("tear");
		Animator scouter = Add<Animator>(charas[3]);
		scouter.enabled = false;
		Add<MidoriScauter>(charas[3]).anim = scouter;

		// Built last, so the characters' idle clips have started before the script's first command.
		GameObject novel = Obj("novel");
		// Both components sit on one object because CalneniaScenarioLoad calls
		// GetComponent<Novel.GameManager> on its own object at Start.
		Add<Novel.GameManager>(novel);
		Add<CalneniaScenarioLoad>(novel);
	}

	static void Demo()
	{
		GameObject camera = Obj("camera");
		// Three clips with camera1 as the default, and AutoAnimChange given 2 seconds.
		Anim(camera, true, "camera1", "camera2", "camera3");
		Add<AutoAnimChange>(camera).time = 2f;

		GameObject shot = Obj("shot");
		Anim(shot, true, "shot");
		// shot2 starts inactive and is the NextCamera target.
		Add<NextCamera>(shot).nextCamera = Obj("shot2", null, false);

		GameObject spawn = Obj("spawn");
		Anim(spawn, true, "spawn");
		// The spark here and the four pieces below are scene objects passed through Engine.Prefab
		// and kept as the objects to spawn.
		Add<Nextobj>(spawn).nextobj = Engine.Prefab(Obj("spark"));

		GameObject spawn4 = Obj("spawn4");
		Anim(spawn4, true, "spawn4");
		Nextobj2 four = Add<Nextobj2>(spawn4);
		four.nextobj = Engine.Prefab(Obj("piece0"));
		four.nextobj1 = Engine.Prefab(Obj("piece1"));
		four.nextobj2 = Engine.Prefab(Obj("piece2"));
		four.nextobj3 = Engine.Prefab(Obj("piece3"));

		GameObject queue = Obj("queue");
		Anim(queue, false, "queue1", "queue2");
		// The queue plays nothing on its own, and NextAnimPlay gets the same two clip names in
		// order.
		Add<NextAnimPlay>(queue).nextAnim = new string[] { "queue1", "queue2" };

		// Given 5 seconds and the event scene, 4_1_1.
		CalneniaSceneBack back = Add<CalneniaSceneBack>(Obj("back"));
		back.time = 5f;
		back.sceneName = "4_1_1";
	}

	static void Ending()
	{
		Add<EndingPicture>(Sprite("picture").gameObject);

		GameObject credits = Obj("credits");
		BoxCollider box = Add<BoxCollider>(credits);
		GameObject labels = Obj("creditLabels", credits);
		// Credit labels start 300 units below the stopY of 0 given to EndingLabelControl, which
		// also gets speedY 30.
		labels.transform.localPosition = new Vector3(0, -300, 0);
		Label("credit0", labels, "Planning");
		Label("credit1", labels, "Program");
		Label("credit2", labels, "Thank you for playing");
		// The end buttons start hidden and are given to EndingLabelControl along with the credits'
		// BoxCollider.
		GameObject buttons = Obj("endButtons", null, false);
		EndingLabelControl control = Add<EndingLabelControl>(credits);
		control.labels = labels;
		control.buttons = buttons;
		control.stopY = 0f;
		control.speedY = 30f;
		control.collider = box;

		Add<UINextScene>(Obj("toHome", buttons)).sceneName = "home";
		GameObject shareUi = Obj("shareUi", null, false);
		// Two share managers, one per network, both sit under the hidden shareUi. ShareCamera gets
		// them together with shareUi and the credits object as gameCol.
		ShareManager twitter = Add<ShareManager>(Obj("twitter", shareUi));
		twitter.sns = Sns.TWITTER;
		ShareManager facebook = Add<ShareManager>(Obj("facebook", shareUi));
		facebook.sns = Sns.FACEBOOK;
		ShareCamera share = Add<ShareCamera>(Obj("shareButton", buttons));
		share.share = new ShareManager[] { twitter, facebook };
		share.shareUi = shareUi;
		share.gameCol = credits;
	}

	// The home screen's event gallery, store links and ads, menu and help, and its small UI helpers.
	static void HomeGallery()
	{
		// The grid starts disabled, and the row built below becomes the template prefab
		// ZukanManager lists.
		GameObject zukan = Obj("window_zukan");
		GameObject zukanPanel = Obj("zukanPanel", zukan);
		ZukanManager gallery = Add<ZukanManager>(zukan);
		gallery.gridObj = Add<UIGrid>(Obj("zukanGrid", zukanPanel));
		gallery.gridObj.enabled = false;
		gallery.compLabel = Label("zukanComp", zukanPanel);
		gallery.closeObj = new[] { zukanPanel };
		GameObject row = Obj("row");
		ZukanChildSet set = Add<ZukanChildSet>(row);
		set.zukanChild = new ZukanChild[6];
		// With ZukanInit(3), ZukanChildSet names entry 0 "4_1_1" and entry 5 "4_3_2"; every entry
		// starts on zukan_ng.
		for (int i = 0; i < 6; i++)
		{
			UISprite sprite = Sprite("event" + i, row, "zukan_ng");
			set.zukanChild[i] = Add<ZukanChild>(sprite.gameObject);
			set.zukanChild[i].sprite = sprite;
			set.zukanChild[i].okSpriteName = "zukan_ok";
			set.zukanChild[i].ngSpriteName = "zukan_ng";
		}
		gallery.listObj = Engine.Prefab(row);

		Add<UIButtonReview>(Obj("review"));
		Add<UIButtonOpenWeb>(Obj("web")).androidUrl = "https://example.com/";
		Add<UITapjoyWall>(Obj("offerWall"));
		Add<UIPlayVideoAd>(Obj("video"));
		Add<AdfurikunIconAd>(Obj("iconAd")).androidIconTag = "home_icon";

		GameObject menu = Obj("menu");
		GameObject menuPanel = Obj("menuPanel");
		Anim(menuPanel, false, "menu_open", "menu_close");
		// menuButton and menuClose reach this UISubWindowOpen by the messages WindowOpen and
		// WindowClose, while the open and close clips sit on menuPanel.
		UISubWindowOpen window = Add<UISubWindowOpen>(menu);
		window.flagName = "menuOpen";
		window.openAnimName = "menu_open";
		window.closeAnimName = "menu_close";
		window.animObj = menuPanel;
		UISendMessage toggle = Add<UISendMessage>(Obj("menuButton"));
		toggle.target = menu;
		toggle.message = "WindowOpen";
		UISendMessage menuClose = Add<UISendMessage>(Obj("menuClose", menuPanel));
		menuClose.target = menu;
		menuClose.message = "WindowClose";
		// Help starts hidden; the help button shows it and hides menuPanel.
		UIButtonShowSubWindow helpButton = Add<UIButtonShowSubWindow>(Obj("helpButton", menuPanel));
		helpButton.showObj = new[] { Obj("help", null, false) };
		helpButton.hideObj = new[] { menuPanel };

		UILabeRandom tips = Add<UILabeRandom>(Label("tips").gameObject);
		tips.messages = new[] { "Hearts refill over time", "Buy months in the shop", "Replay events in the gallery" };
		tips.changeTime = 3f;
		CalneniaSpriteAnimation sparkle = Add<CalneniaSpriteAnimation>(Sprite("sparkle", null, "sparkle0").gameObject);
		sparkle.spriteSet = new AnimSet[3];
		// Frame times grow with i: sparkle0 gets 0.2, sparkle1 0.4 and sparkle2 0.6.
		for (int i = 0; i < 3; i++) sparkle.spriteSet[i] = new AnimSet { spriteName = "sparkle" + i, time = 0.2f * (i + 1) };
		Add<UIAnimatedFill>(Sprite("fill").gameObject).fill = 0.5f;
		// UIPanelAlwaysOnScreen goes on the object that already holds the UIPanel.
		Add<UIPanelAlwaysOnScreen>(Add<UIPanel>(Obj("panel")).gameObject);
		Add<UIIpadScale>(Obj("ipadRoot")).setScale = 0.8f;
		GameObject scroll = Obj("scroll");
		// This is the only object here with a UIScrollBar, so Program's set command can move it,
		// e.g. "set scroll 0.5".
		Add<UIScrollBar>(scroll);
		UIScrollBarArrows arrows = Add<UIScrollBarArrows>(scroll);
		arrows.arrowL = Obj("scrollLeft", scroll);
		arrows.arrowR = Obj("scrollRight", scroll);
		UIButtonDestroy bannerClose = Add<UIButtonDestroy>(Obj("bannerClose"));
		bannerClose.delayTime = 0.5f;
		bannerClose.destroyObj = Obj("banner");
		GameObject bounce = Obj("bounce");
		Anim(bounce, false, "bounce");
		UIPlayAnim bounceButton = Add<UIPlayAnim>(Obj("bounceButton"));
		bounceButton.obj = bounce;
		bounceButton.animationName = "bounce";
		bounceButton.delayTime = 0.2f;
		bounceButton.isOneTime = true;
		GameObject intro = Obj("intro");
		Anim(intro, false, "intro");
		Add<UIDelayAnim>(intro).delayTime = 1f;
		Add<UILabelPrefs>(Label("coinPrefs").gameObject).saveData = "CalneniaCoinManager_coin";
		UILabelFromPrefs monthName = Add<UILabelFromPrefs>(Label("monthName").gameObject);
		monthName.prefName = "monthNow";
		// Twelve names, with April first and March last, given together with the pref name
		// monthNow.
		monthName.labelText = new[] { "April", "May", "June", "July", "August", "September", "October",
			"November", "December", "January", "February", "March" };
		GUIText guiText = Add<GUIText>(Obj("guiText"));
		guiText.text = "hello";
		// guiCopy is given the GUIText to copy from, whose text starts as hello.
		Add<UILabelCopyFromGUIText>(Label("guiCopy").gameObject).copyTextObj = guiText;
	}

	// The gacha, camera mode and the two tool scenes, and the home screen's figure gallery and camera mode buttons.
	static void HomeFigures()
	{
		GameObject zukan = Obj("figureZukan");
		FigureZukanManager manager = Add<FigureZukanManager>(zukan);
		// Figure gallery: a disabled grid, a completion label and a hidden show window whose root
		// is shared by FigureZukanShow and FigureUIRoll.
		manager.gridObj = Add<UIGrid>(Obj("figureGrid", zukan));
		manager.gridObj.enabled = false;
		manager.compLabel = Label("figureComp", zukan);
		GameObject show = Obj("figureShow", zukan, false);
		manager.showWindow = show;
		GameObject root = Obj("figureRoot", show);
		Add<FigureZukanShow>(show).modelRootObj = root;
		Add<FigureUIRoll>(show).root = root;
		Closer(Obj("figureShowClose", show), 0.2f, show);

		UISprite entrySprite = Sprite("figureEntry");
		FigureZukanChild entry = Add<FigureZukanChild>(entrySprite.gameObject);
		entry.sprite = entrySprite;
		entry.ngSpriteName = "figure_ng";
		// The entry, with figure_ng as its locked sprite, is the template prefab for the figure
		// list.
		manager.listObj = Engine.Prefab(entrySprite.gameObject);

		for (int i = 0; i < 4; i++)
		{
			UISprite sprite = Sprite("camera" + i);
			UIHomeCameraModeSelect select = Add<UIHomeCameraModeSelect>(sprite.gameObject);
			select.sprite = sprite;
			select.okName = "camera_ok";
			select.ngName = "camera_ng";
			select.charaNum = i;
		}
	}

	static void Gacha()
	{
		CalneniaGachaManager gacha = Add<CalneniaGachaManager>(Obj("gachaManager"));
		gacha.gachaBallSprite = Sprite("ball");
		// The three rarity texts start hidden.
		gacha.gachaRareTextObj = new[] { Obj("rare", null, false), Obj("gekiRare", null, false), Obj("chouGekiRare", null, false) };
		GameObject root = Obj("modelRoot");
		gacha.modelRootObj = root.transform;
		// The model root goes to the manager as a Transform and to FigureUIRoll as its root.
		Add<FigureUIRoll>(root).root = root;
		Add<UINextScene>(Obj("back")).sceneName = "home";
	}

	static void CameraMode()
	{
		Add<Camera>(Obj("Main Camera"));
		CameraModeManager manager = Add<CameraModeManager>(Obj("cameraModeManager"));
		manager.bbaObj = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			string name = "ba0" + (i + 1);
			// Extra clips go only to ba03 and ba04. For example, i = 2 gives ba03_idle, ba03_pose
			// and ba03_tear, and CameraModeChara gets the same array.
			string[] clips = i == 2 ? new[] { name + "_idle", name + "_pose", "ba03_tear" }
				: i == 3 ? new[] { name + "_idle", name + "_pose", "ba04_scau" }
				: new[] { name + "_idle", name + "_pose" };
			GameObject chara = Obj("chara0" + (i + 1));
			GameObject model = Obj(name, chara);
			Anim(model, true, clips);
			Add<CameraModeChara>(model).animName = clips;
			Add<BoxCollider>(model);
			// ba03 and ba04 get the same material and Animator setup as in the event scene.
			if (i == 2)
			{
				SkinnedMeshRenderer body = Add<SkinnedMeshRenderer>(model);
				body.material = new Material("base");
				BanriChangeMaterial banri = Add<BanriChangeMaterial>(model);
				banri.renderer = body;
				banri.material = new Material("tear");
			}
			if (i == 3)
			{
				Animator scouter = Add<Animator>(model);
				scouter.enabled = false;
				Add<MidoriScauter>(model).anim = scouter;
			}
			// The outer chara0N object, with its model as a child, becomes the prefab.
			manager.bbaObj[i] = Engine.Prefab(chara);
		}
		Add<UINextScene>(Obj("back")).sceneName = "home";
	}

	/// <summary>Tool scene: one model at a time with a pose; the Random Change button (top left) picks another figure.</summary>
	static void FigureViewer()
	{
		CalneniaFigureManager figure = Add<CalneniaFigureManager>(Obj("figureManager"));
		figure.charaModels = new GameObject[4];
		figure.poseClips = new AnimationClip[4];
		for (int i = 0; i < 4; i++)
		{
			// Only ba01 starts active.
			figure.charaModels[i] = Obj("ba0" + (i + 1), null, i == 0);
			Anim(figure.charaModels[i], false, "ba0" + (i + 1) + "_idle");
			// The pose clips are made on their own and are not added to any model's Animation.
			figure.poseClips[i] = new AnimationClip("pose" + i, 1f);
		}
	}

	/// <summary>Tool scene: captures a screenshot of each item in turn.</summary>
	static void Capture()
	{
		GameObject capture = Obj("capture");
		// Three items, all starting inactive under capture.
		Add<calneniaItemCapture>(capture).captureItems = new[] { Obj("item1", capture, false), Obj("item2", capture, false), Obj("item3", capture, false) };
	}
}
