/*
 * Exercises the home screen and its managers: character arrows, the start button and heart
 * stamina, notifications, the coin, month and affection shops, sound, and the name window.
 * Managers are found by their type names and read through their methods or the PlayerPrefs keys
 * they keep. Stamina times are tick strings set a given number of seconds in the past, so refills
 * and countdowns can be checked without waiting.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class HomeTests : Play
{
	/// <summary>
	/// Expects each manager to sit on an object named after its type.
	/// </summary>
	static T Manager<T>() where T : Component { return Find(typeof(T).Name).GetComponent<T>(); }

	/// <summary>
	/// staminaTime holds DateTime ticks as a string, so Ago(4000) is the tick count 4000 s before
	/// now.
	/// </summary>
	static string Ago(int seconds) { return (DateTime.Now.Ticks - seconds * TimeSpan.TicksPerSecond).ToString(); }

	static float Fill(string name) { return Find(name).GetComponent<UISprite>().fillAmount; }

	static int Coins { get { return PlayerPrefs.GetInt("CalneniaCoinManager_coin"); } }

	static int Notices(string part) { return Engine.log.Count(line => line.Contains(part)); }

	static void OpenShop() { Tap("shopButton"); Engine.Wait(0.1f); }

	[Fact]
	public void ArrowsCycleCharactersAndAprilStepOneLocksTheFirst()
	{
		// Position 0 shows tiyo at 25 of 100 hearts. Left from 0 wraps to 3, midori, whose saved
		// 60 fills 0.6; two rights then go 3 to 0 to 1, sayuri at 75. The position survives a
		// reload, but step 1 of a month forces character 0, hides the arrows and saves 0.
		PlayerPrefs.SetInt("inMonthFlag", 2);
		PlayerPrefs.SetInt("CalneniaHeartManager_bbaHeart3", 60);
		StartGame();
		Assert.Equal("tiyo", Text("bbaName"));
		Assert.Equal(0.25f, Fill("heartGauge"), 3);

		Tap("arrowLeft");
		Assert.Equal("midori", Text("bbaName"));
		Assert.NotNull(Find("ba04"));
		Assert.Null(Find("ba01"));
		Assert.Equal(0.6f, Fill("heartGauge"), 3);
		Tap("arrowRight");
		Tap("arrowRight");
		Assert.Equal("sayuri", Text("bbaName"));
		Assert.Equal(0.75f, Fill("heartGauge"), 3);

		OpenShop();
		Assert.Equal(new[] { 0.25f, 0.75f, 0.1f }, new[] { Fill("shopGauge0"), Fill("shopGauge1"), Fill("shopGauge2") });

		Engine.LoadScene("home");
		Engine.Frame();
		Assert.Equal("sayuri", Text("bbaName"));

		Manager<CalneniaScenarioManager>().SetInMonthFlag(1);
		Engine.Frame();
		Assert.Equal("tiyo", Text("bbaName"));
		Assert.Null(Find("arrows"));
		Assert.Equal(0, PlayerPrefs.GetInt("CalneniaHomeBba_nowPos", -1));
	}

	[Fact]
	public void MidoriStartsOnlyInMarchWhereTheButtonConfesses()
	{
		// monthNow 11 is March, where midori's button shows the confession sprite. After
		// BuyMonth(false) she gets a caution instead of a start button, and moving to another
		// character brings the button back.
		PlayerPrefs.SetInt("monthNow", 11);
		PlayerPrefs.SetInt("CalneniaHomeBba_nowPos", 3);
		StartGame();
		Assert.Equal("midori", Text("bbaName"));
		Assert.NotNull(Find("startButton"));
		Assert.Null(Find("midoriCaution"));
		Assert.Equal("btn_txt_kokuhaku", SpriteName("startText"));

		Manager<CalneniaScenarioManager>().BuyMonth(false);
		Engine.Frame();
		Assert.Null(Find("startButton"));
		Assert.NotNull(Find("midoriCaution"));
		Assert.Equal("btn_txt_hajimeru", SpriteName("startText"));

		Tap("arrowLeft");
		Assert.NotNull(Find("startButton"));
		Assert.Null(Find("midoriCaution"));
	}

	[Fact]
	public void StartSpendsAHeartNamesTheScenarioAndLoadsTheEvent()
	{
		// monthNow 2 is June, position 1 is character 2 and inMonthFlag gives step 2, so the name
		// is 6_2_2. The first tap only passes through loading and back, since the heart is still
		// there for the second tap. Once no hearts are left, a tap opens the shop and stays home.
		PlayerPrefs.SetInt("playerNameIsOpen", 1);
		PlayerPrefs.SetInt("monthNow", 2);
		PlayerPrefs.SetInt("inMonthFlag", 2);
		PlayerPrefs.SetInt("CalneniaHomeBba_nowPos", 1);
		PlayerPrefs.SetInt("staminaFlag", 1);
		Engine.LoadScene("home");
		Engine.Frame();
		Tap("startButton");
		Assert.Equal("loading", Application.loadedLevelName);
		Engine.Wait(0.5f);
		Assert.Equal("home", Application.loadedLevelName);

		Tap("startButton");
		Assert.Equal(0, PlayerPrefs.GetInt("staminaFlag"));
		Assert.Equal("6_2_2", PlayerPrefs.GetString("nextScenarioName"));
		Assert.Equal("wipe_in", Find("wipe_root_anim").animation.playingClip);
		Assert.Equal("com_btn_on_alpha", Find("startButton").animation.playingClip);
		Tap("startButton");
		Assert.Null(Find("shop"));
		Engine.Wait(0.6f);
		Assert.Equal("home", Application.loadedLevelName);
		Engine.Wait(0.2f);
		Assert.Equal("4_1_1", Application.loadedLevelName);

		Engine.LoadScene("home");
		Engine.Frame();
		Tap("startButton");
		Assert.NotNull(Find("shop"));
		Engine.Wait(1f);
		Assert.Equal("home", Application.loadedLevelName);
	}

	[Fact]
	public void HeartsRefillShowTimerAndIconsAndCanBeBought()
	{
		// A period is 1800 s. 4000 s elapsed adds two hearts, 2 to 4, and keeps the remaining 400
		// s. One second later the next heart is 1800 - 401 = 1399 s away, shown as 23:19 or 23:20.
		PlayerPrefs.SetInt("staminaFlag", 2);
		PlayerPrefs.SetString("staminaTime", Ago(4000));
		PlayerPrefs.SetInt("CalneniaCoinManager_coin", 4);
		StartGame();
		Assert.Equal(4, PlayerPrefs.GetInt("staminaFlag"));
		Assert.InRange(DateTime.Now.Ticks - long.Parse(PlayerPrefs.GetString("staminaTime")), 400 * TimeSpan.TicksPerSecond, 410 * TimeSpan.TicksPerSecond);
		Engine.Wait(1f);
		Assert.Matches("^23:(20|1[0-9])$", Text("staminaTime"));
		Assert.NotNull(Find("stamina3"));
		Assert.Null(Find("stamina4"));

		OpenShop();
		// A heart costs 2 coins, and a buy at 5 hearts charges nothing. With 1 coin the buy opens
		// coinShop even at 5, so the coin check comes first.
		Tap("buyStamina");
		Assert.Equal(5, PlayerPrefs.GetInt("staminaFlag"));
		Assert.Equal(2, Coins);
		Tap("buyStamina");
		Assert.Equal(5, PlayerPrefs.GetInt("staminaFlag"));
		Assert.Equal(2, Coins);
		Engine.Wait(1f);
		Assert.Equal("00:00", Text("staminaTime"));
		Assert.NotNull(Find("stamina4"));

		Manager<CalneniaCoinManager>().SetCoin(-1);
		Tap("buyStamina");
		Assert.NotNull(Find("coinShop"));
	}

	[Fact]
	public void NotificationsFollowPauseTheSettingAndTheExitKeys()
	{
		PlayerPrefs.SetInt("staminaFlag", 3);
		PlayerPrefs.SetString("staminaTime", Ago(300));
		StartGame();
		// With 3 hearts and 300 s elapsed, the first notice falls when all five are back, 2 * 1800
		// - 300 = 3300 s; the second is a fixed 86400 s. Resuming clears both, and with
		// notifications off a pause schedules none.
		var scheduled = AndroidNotificationManager.instance.scheduled;
		Engine.Pause(true);
		Assert.Equal(2, scheduled.Count);
		Assert.InRange(scheduled[0].seconds, 3298, 3300);
		Assert.Equal(86400, scheduled[1].seconds);
		Engine.Pause(false);
		Assert.Empty(scheduled);

		Tap("notifyOff");
		Assert.Equal("False", PlayerPrefs.GetString("notificationOk"));
		Engine.Pause(true);
		Assert.Empty(scheduled);
		Engine.Pause(false);
		Tap("notifyOn");
		Assert.Equal("True", PlayerPrefs.GetString("notificationOk"));

		// Escape schedules the notices and shows the exit ad. Menu right after shows none, but one
		// second later shows it again.
		Engine.Key(KeyCode.Escape);
		Engine.Frame();
		Assert.Equal(2, scheduled.Count);
		Assert.Equal(1, Notices("Ads: exit ad shown"));
		Engine.Key(KeyCode.Menu);
		Engine.Frame();
		Assert.Equal(1, Notices("Ads: exit ad shown"));
		Engine.Wait(1f);
		Engine.Key(KeyCode.Menu);
		Engine.Frame();
		Assert.Equal(2, Notices("Ads: exit ad shown"));
	}

	[Fact]
	public void CoinsLabelFloorAndCoinShopPurchases()
	{
		PlayerPrefs.SetInt("CalneniaCoinManager_coin", 3);
		StartGame();
		Assert.Equal("3", Text("coin"));
		// SetCoin adds, so 3 - 5 = -2 is stored and shown as 0.
		Manager<CalneniaCoinManager>().SetCoin(-5);
		Engine.Frame();
		Assert.Equal("0", Text("coin"));
		Assert.Equal(0, Coins);

		Tap("coinShopButton");
		Engine.Wait(0.2f);
		for (int i = 0; i < 3; i++)
		{
			Assert.Equal(new[] { "x10", "x35", "x60" }[i], Text("coinName" + i));
			Assert.Equal("", Text("coinPrice" + i));
		}

		// Products iap00 to iap02 give 10, 35 and 60 coins, for running totals of 10, 45 and 105.
		// An unpaid answer adds nothing.
		Find("iab").SendMessage("purchase", 0);
		Engine.Wait(0.2f);
		Assert.True(Logged("purchase com.calnenia.bbalove.iap00 (unpaid)"));
		Assert.Equal(0, Coins);

		SA_Singleton<AndroidInAppPurchaseManager>.instance.answerPaid = true;
		int total = 0;
		for (int i = 0; i < 3; i++)
		{
			Find("iab").SendMessage("purchase", i);
			Engine.Wait(0.2f);
			total += new[] { 10, 35, 60 }[i];
			Assert.Equal(total, Coins);
			Assert.Equal(total.ToString(), Text("coin"));
			Assert.True(Logged("dialog Success: com.calnenia.bbalove.iap0" + i + " is purchased."));
		}
		Assert.False(SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.IsProductPurchased("com.calnenia.bbalove.iap02"));
	}

	[Fact]
	public void MonthShopMovesTheMonthForFiveCoins()
	{
		// monthNow 10 shows 2, since index 0 is April. A step costs 5 and resets inMonthFlag to 1.
		// At March, index 11, next neither moves nor charges, and back with 2 coins opens coinShop
		// instead.
		PlayerPrefs.SetInt("CalneniaCoinManager_coin", 12);
		PlayerPrefs.SetInt("monthNow", 10);
		PlayerPrefs.SetInt("inMonthFlag", 2);
		StartGame();
		Assert.Equal("2", Text("month"));
		OpenShop();
		Tap("monthNext");
		Assert.Equal("3", Text("month"));
		Assert.Equal(7, Coins);
		Assert.Equal(1, PlayerPrefs.GetInt("inMonthFlag"));
		Tap("monthNext");
		Assert.Equal("3", Text("month"));
		Assert.Equal(7, Coins);
		Tap("monthBack");
		Assert.Equal("2", Text("month"));
		Assert.Equal(2, Coins);
		Tap("monthBack");
		Assert.Equal("2", Text("month"));
		Assert.NotNull(Find("coinShop"));
	}

	[Fact]
	public void AffectionShopRaisesAndLowersForTenCoins()
	{
		// Each tap moves a heart by 20 for 10 coins, so 75 + 20 = 95. The next tap reaches the cap
		// of 100, and the one after is free, leaving 15. With 5 coins, a down tap at 0 opens
		// coinShop, so the coin check comes before the limit check.
		PlayerPrefs.SetInt("CalneniaCoinManager_coin", 35);
		StartGame();
		OpenShop();
		Tap("heartUp");
		Assert.Equal(1, PlayerPrefs.GetInt("UIButtonDrag_isPlus"));
		Tap("heart1");
		Assert.Equal(0.95f, Fill("shopGauge1"), 3);
		Assert.Equal(25, Coins);
		Tap("heart1");
		Tap("heart1");
		Assert.Equal(100, PlayerPrefs.GetInt("CalneniaHeartManager_bbaHeart1"));
		Assert.Equal(15, Coins);

		Tap("heartDown");
		Assert.Equal(0, PlayerPrefs.GetInt("UIButtonDrag_isPlus", -1));
		Tap("heart2");
		Assert.Equal(0, PlayerPrefs.GetInt("CalneniaHeartManager_bbaHeart2", -1));
		Assert.Equal(0f, Fill("shopGauge2"));
		Assert.Equal(5, Coins);
		Tap("heart2");
		Assert.NotNull(Find("coinShop"));
		Assert.Equal(5, Coins);
	}

	[Fact]
	public void SoundTogglesVolumeSpriteAndTheSavedFlag()
	{
		StartGame();
		// The third tap leaves sound off, and after a full engine reset the saved flag still turns
		// it off.
		Assert.Equal(0.5f, AudioListener.volume);
		Assert.Equal("btn_sound_on", SpriteName("sound"));
		Tap("sound");
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal("btn_sound_off", SpriteName("sound"));
		Assert.Equal("False", PlayerPrefs.GetString("UIButtonAudioSet_isSoundOk"));
		Tap("sound");
		Assert.Equal(0.5f, AudioListener.volume);
		Assert.Equal("btn_sound_on", SpriteName("sound"));
		Tap("sound");

		Engine.Reset();
		Scenes.Register();
		Engine.SetDataFolder(data);
		StartGame();
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal("btn_sound_off", SpriteName("sound"));
	}

	[Fact]
	public void NameWindowShowsOnTheFirstVisitAndSavesTheName()
	{
		StartGame(nameSeen: false);
		Engine.Wait(3f);
		Assert.Equal("home", Application.loadedLevelName);
		Find("nameInput").GetComponent<UILabel>().text = "Taro";
		Tap("nameOk");
		Assert.Equal("Taro", PlayerPrefs.GetString("playerName"));
		Assert.NotNull(Find("nameWindow"));
		Engine.Wait(0.1f);
		Assert.Null(Find("nameWindow"));

		Engine.LoadScene("home");
		Engine.Frame();
		Assert.Null(Find("nameWindow"));
	}

	[Fact]
	public void RefillAddsWholePeriodsKeepsTheRestAndStopsAtFive()
	{
		// 3599 s is one period plus 1799 s, so one heart is added and the next is 1 s away. 100000
		// s would be 55 whole periods, but stamina stops at 5.
		PlayerPrefs.SetInt("staminaFlag", 1);
		PlayerPrefs.SetString("staminaTime", Ago(1800));
		StartGame();
		var stamina = Manager<CalneniaStaminaManager>();
		Assert.Equal(1, stamina.GetStamina());
		PlayerPrefs.SetString("staminaTime", Ago(3599));
		Engine.Frame();
		Assert.Equal(2, stamina.GetStamina());
		Assert.Equal("00:01", stamina.GetTimeText());
		PlayerPrefs.SetString("staminaTime", Ago(100000));
		Engine.Frame();
		Assert.Equal(5, stamina.GetStamina());
		Assert.Equal(5, PlayerPrefs.GetInt("staminaFlag"));
	}

	[Fact]
	public void TimeTextAndNotificationTimeCountToTheNextAndTheLastHeart()
	{
		StartGame();
		var stamina = Manager<CalneniaStaminaManager>();
		Assert.Equal("00:00", stamina.GetTimeText());
		Assert.Equal(0, stamina.GetNotificationTime());
		Engine.Pause(true);
		Assert.Equal(new[] { 86400 }, AndroidNotificationManager.instance.scheduled.Select(n => n.seconds));

		// Using a heart from full stores now as staminaTime. With 3 hearts and 700 s elapsed, the
		// next heart is 1800 - 700 = 1100 s away (18:20) and the last 3600 - 700 = 2900 s; at 1795
		// s these become 5 and 1805.
		long spent = DateTime.Now.Ticks;
		stamina.UseStamina();
		Assert.InRange(long.Parse(PlayerPrefs.GetString("staminaTime")), spent, DateTime.Now.Ticks);
		stamina.UseStamina();
		PlayerPrefs.SetString("staminaTime", Ago(700));
		Assert.Equal("18:20", stamina.GetTimeText());
		Assert.Equal(2900, stamina.GetNotificationTime());
		PlayerPrefs.SetString("staminaTime", Ago(1795));
		Assert.Equal("00:05", stamina.GetTimeText());
		Assert.Equal(1805, stamina.GetNotificationTime());
	}

	[Fact]
	public void SetNextScenarioFallsBackToTheFirstCharactersScenario()
	{
		StartGame();
		var scenario = Manager<CalneniaScenarioManager>();
		// Each months() call moves one month from April: one call gives May, three July, five
		// September and eight December. The fallback to character 1 applies to step 2 of
		// characters 2 and 3 in May and July, only character 2 in September, and only character
		// 2's step 1 in December.
		Func<int, int, string> name = (chara, step) =>
		{
			scenario.SetInMonthFlag(step);
			scenario.SetNextScenario(chara);
			return PlayerPrefs.GetString("nextScenarioName");
		};
		Action months = () => scenario.SetNextMonth();

		months();
		Assert.Equal(new[] { "5_1_2", "5_1_2", "5_4_2", "5_2_1" }, new[] { name(2, 2), name(3, 2), name(4, 2), name(2, 1) });
		months(); months();
		Assert.Equal(new[] { "7_1_2", "7_1_2" }, new[] { name(2, 2), name(3, 2) });
		months(); months();
		Assert.Equal(new[] { "9_1_2", "9_3_2" }, new[] { name(2, 2), name(3, 2) });
		months(); months(); months();
		Assert.Equal(new[] { "12_1_1", "12_2_2", "12_3_1" }, new[] { name(2, 1), name(2, 2), name(3, 1) });
	}

	[Fact]
	public void NextMonthAfterMarchWrapsToAprilAndResetsAffection()
	{
		// From index 10 one step reaches March, 3, and keeps the hearts. The next wraps to 0,
		// April, resets all hearts to 25, 75, 10 and 0, and saves character 3's as 0.
		PlayerPrefs.SetInt("monthNow", 10);
		PlayerPrefs.SetInt("CalneniaHeartManager_bbaHeart0", 90);
		PlayerPrefs.SetInt("CalneniaHeartManager_bbaHeart3", 55);
		StartGame();
		var scenario = Manager<CalneniaScenarioManager>();
		var hearts = Manager<CalneniaHeartManager>();
		scenario.SetNextMonth();
		Assert.Equal("3", scenario.GetMonthText());
		Assert.Equal(90, hearts.GetHeart(0));

		scenario.SetNextMonth();
		Engine.Frame();
		Assert.Equal("4", Text("month"));
		Assert.Equal(0, PlayerPrefs.GetInt("monthNow", -1));
		Assert.Equal(new[] { 25, 75, 10, 0 }, Enumerable.Range(0, 4).Select(hearts.GetHeart));
		Assert.Equal(0, PlayerPrefs.GetInt("CalneniaHeartManager_bbaHeart3", -1));
	}

	[Fact]
	public void ShopLimitsChargeNothingAtTheEndsAndExactPricesSuffice()
	{
		// Before heartUp, a tap on character 2 at 0 charges nothing, and going back from April
		// charges nothing either. Exact prices suffice: 10 coins buy 25 + 20 = 45, and 5 buy a
		// month, leaving 0 without opening coinShop.
		PlayerPrefs.SetInt("CalneniaCoinManager_coin", 15);
		PlayerPrefs.SetInt("CalneniaHeartManager_bbaHeart2", 0);
		StartGame();
		OpenShop();
		Tap("heart2");
		Assert.Equal(15, Coins);
		Tap("heartUp");
		Tap("heart0");
		Assert.Equal(45, PlayerPrefs.GetInt("CalneniaHeartManager_bbaHeart0"));
		Assert.Equal(5, Coins);

		Tap("monthBack");
		Assert.Equal("4", Text("month"));
		Assert.Equal(5, Coins);
		Tap("monthNext");
		Assert.Equal("5", Text("month"));
		Assert.Equal(0, Coins);
		Assert.Null(Find("coinShop"));
	}
}
