/*
 * Checks the home screen's gallery, its links and ads, and small UI helpers. The gallery grid
 * holds 12 rows of 6 entries keyed month_character_step, and an entry counts only when its key
 * holds 1. Timed effects are measured in harness frames with Until and compared using Near's
 * tolerance.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class GalleryTests : Play
{
	/// <summary>Runs frames until done holds (at most 10 s) and returns the seconds that took.</summary>
	static float Until(Func<bool> done)
	{
		float start = Time.time;
		// 300 frames cover the 10 s of the summary, at 1/30 s each. If done never holds, the full
		// 10 s is returned rather than the test failing here.
		for (int i = 0; i < 300 && !done(); i++) Engine.Frame();
		return Time.time - start;
	}

	/// <summary>A wait measured in frames: at least the time asked, at most two frames more.</summary>
	static void Near(float expected, float actual) { Assert.InRange(actual, expected - 0.01f, expected + 0.07f); }

	static string Playing(string name) { return Find(name).animation.playingClip; }

	static string[] Entries()
	{
		// Flattens the rows into one list of 72 sprite names, row by row.
		return Find("zukanGrid").transform.Cast<Transform>().SelectMany(row => row.Cast<Transform>())
			.Select(entry => entry.GetComponent<UISprite>().spriteName).ToArray();
	}

	[Fact]
	public void GalleryShowsSavedEventsAndReplaysOneInGalleryMode()
	{
		StartGame();
		Assert.Equal(Enumerable.Range(0, 12).Select(i => i.ToString("00")),
			Find("zukanGrid").transform.Cast<Transform>().Select(row => row.gameObject.name));
		Assert.Equal(Enumerable.Repeat("zukan_ng", 72), Entries());
		Assert.Equal("0 %", Text("zukanComp"));
		// With nothing saved, tapping a locked entry starts no wipe and sets no scenario.
		Tap("00/event0");
		Assert.Null(Playing("wipe_root_anim"));
		Assert.NotNull(Find("zukanPanel"));
		Assert.Equal("", PlayerPrefs.GetString("nextScenarioName"));

		// Rows start at April, so month 6 is row 02, and character 2 step 1 is entry (2 - 1) * 2 +
		// 0 = 2. Likewise 3_3_2 lands in row 11, entry 5. 2 of 72 is 2.8 %, shown rounded as 3 %.
		PlayerPrefs.SetInt("6_2_1", 1);
		PlayerPrefs.SetInt("3_3_2", 1);
		Engine.LoadScene("home");
		Engine.Frame();
		Assert.Equal(2, Entries().Count(sprite => sprite == "zukan_ok"));
		Assert.Equal("zukan_ok", SpriteName("02/event2"));
		Assert.Equal("zukan_ok", SpriteName("11/event5"));
		Assert.Equal("3 %", Text("zukanComp"));

		Scenario("6_2_1", "June, second character, first step: replayed");
		// A saved entry stores its key as the scenario, turns gallery mode on and starts the wipe.
		// 4_1_1 opens by 0.3 s, and its next frame runs the replay.
		Tap("02/event2");
		Assert.Equal("wipe_in", Playing("wipe_root_anim"));
		Assert.Null(Find("zukanPanel"));
		Assert.Equal("6_2_1", PlayerPrefs.GetString("nextScenarioName"));
		Assert.Equal(1, PlayerPrefs.GetInt("isZukanMode"));
		Engine.Wait(0.2f);
		Assert.Equal("home", Application.loadedLevelName);
		Engine.Wait(0.1f);
		Assert.Equal("4_1_1", Application.loadedLevelName);
		Engine.Frame();
		Assert.True(Logged("Novel: June, second character, first step: replayed"));
		Assert.NotNull(Find("backButton"));
	}

	[Fact]
	public void LinksOpenTheirPagesAndAdsShowThroughTheirServices()
	{
		// A width of 1080 puts the 140-pixel icon ad at x 930, leaving 10 pixels at the right
		// edge.
		Screen.width = 1080;
		StartGame();
		string icon = "Ads: icon ad home_icon at 930,0 size 140x140";
		Func<int> icons = () => Engine.log.Count(line => line == icon);
		Assert.Equal(1, icons());
		GameObject iconAd = Find("iconAd");
		// Re-enabling in the same frame it was hidden logs no shown line even 0.5 s later, whereas
		// re-enabling after 0.3 s hidden logs one within 0.2 s. A reloaded home places the icon ad
		// again only on its third frame.
		iconAd.SetActive(false);
		Assert.True(Logged("Ads: icon ad hidden"));
		iconAd.SetActive(true);
		Engine.Wait(0.5f);
		Assert.Equal(1, icons());
		Assert.False(Logged("Ads: icon ad shown"));
		iconAd.SetActive(false);
		Engine.Wait(0.3f);
		iconAd.SetActive(true);
		Engine.Wait(0.2f);
		Assert.True(Logged("Ads: icon ad shown"));
		Engine.LoadScene("home");
		Engine.Frame(2);
		Assert.Equal(1, icons());
		Engine.Frame();
		Assert.Equal(2, icons());

		Tap("review");
		Assert.True(Logged("Android: open rating page market://details?id=com.example.sampleapp"));
		Tap("web");
		Assert.True(Logged("Application: open URL https://example.com/"));
		// The offer wall and reward video open only after a short delay. The video also saves
		// today as the year followed by the day of the year.
		Tap("offerWall");
		Tap("video");
		Assert.False(Logged("Ads: offer wall shown") || Logged("Ads: reward video shown"));
		Engine.Wait(0.1f);
		Assert.True(Logged("Ads: offer wall shown") && Logged("Ads: reward video shown"));
		Assert.Equal(DateTime.Today.Year.ToString() + DateTime.Today.DayOfYear, PlayerPrefs.GetString("videoToday"));
	}

	[Fact]
	public void HomeHelpersMenuHelpTimersAndLabels()
	{
		StartGame();
		foreach (var (button, clip, open) in new[] { ("menuButton", "menu_open", 1), ("menuButton", "menu_close", 0),
			("menuButton", "menu_open", 1), ("menuClose", "menu_close", 0) })
		{
			Tap(button);
			Assert.Equal(clip, Playing("menuPanel"));
			Assert.Equal(open, PlayerPrefs.GetInt("menuOpen", -1));
		}
		Tap("helpButton");
		Assert.Null(Find("help"));
		Engine.Wait(0.05f);
		Assert.NotNull(Find("help"));
		Assert.Null(Find("menuPanel"));

		UILabel tips = Find("tips").GetComponent<UILabel>();
		Until(() => tips.text != "");
		Assert.Contains(tips.text, Find("tips").GetComponent<UILabeRandom>().messages);
		tips.text = "";
		// Once the label is cleared, the next random tip arrives about 3 s later.
		Near(3f, Until(() => tips.text != ""));

		UISprite sparkle = Find("sparkle").GetComponent<UISprite>();
		// The first two waits only line up with a sprite change. Each later time is how long the
		// previous sprite stayed: sparkle2 0.6 s, sparkle0 0.2 s and sparkle1 0.4 s. Fever mode
		// cuts sparkle0 and sparkle1 to a third.
		Func<string, float> to = frame => Until(() => sparkle.spriteName == frame);
		to("sparkle1");
		to("sparkle2");
		Near(0.6f, to("sparkle0"));
		Near(0.2f, to("sparkle1"));
		Near(0.4f, to("sparkle2"));
		Find("sparkle").GetComponent<CalneniaSpriteAnimation>().isFeaverMode = true;
		to("sparkle0");
		Near(0.2f / 3, to("sparkle1"));
		Near(0.4f / 3, to("sparkle2"));

		Assert.Equal(0.5f, Find("fill").GetComponent<UISprite>().fillAmount);
		Assert.Equal(UIDrawCall.Clipping.None, Find("panel").GetComponent<UIPanel>().clipping);
		UIScrollBar bar = Find("scroll").GetComponent<UIScrollBar>();
		// At value 0 only the right arrow shows, at 1 only the left, and in between both show.
		foreach (var (value, left, right) in new[] { (0f, false, true), (1f, true, false), (0.5f, true, true) })
		{
			bar.value = value;
			Engine.Frame();
			Assert.Equal((left, right), (Find("scrollLeft") != null, Find("scrollRight") != null));
		}

		Tap("bannerClose");
		Engine.Wait(0.4f);
		Assert.NotNull(Find("banner"));
		Engine.Wait(0.1f);
		Assert.Null(Find("banner"));
		Tap("bounceButton");
		Assert.Null(Playing("bounce"));
		Engine.Wait(0.2f);
		Assert.Equal("bounce", Playing("bounce"));
		Engine.Wait(1f);
		Tap("bounceButton");
		Engine.Wait(0.3f);
		Assert.Null(Playing("bounce"));

		Assert.Equal(new Vector3(1, 1, 1), Find("ipadRoot").transform.localScale);
		Assert.Equal(("0", "April", "hello"), (Text("coinPrefs"), Text("monthName"), Text("guiCopy")));
		Find("guiText").GetComponent<GUIText>().text = "Hello";
		Engine.Frame();
		Assert.Equal("Hello", Text("guiCopy"));

		// An iPad model shrinks the root to 0.8, and the intro starts about 1 s after the load.
		// monthNow 5 shows September, and re-enabling the label keeps that text after monthNow
		// changes.
		iPhoneSettings.model = "iPad3,1";
		PlayerPrefs.SetInt("CalneniaCoinManager_coin", 25);
		PlayerPrefs.SetInt("monthNow", 5);
		Engine.LoadScene("home");
		Near(1f, Until(() => Playing("intro") == "intro"));
		Assert.Equal(new Vector3(0.8f, 0.8f, 0.8f), Find("ipadRoot").transform.localScale);
		Assert.Equal(("25", "September"), (Text("coinPrefs"), Text("monthName")));
		PlayerPrefs.SetInt("monthNow", 12);
		GameObject monthName = Find("monthName");
		monthName.SetActive(false);
		monthName.SetActive(true);
		Assert.Equal("September", Text("monthName"));
	}

	[Fact]
	public void ARowNamesItsEntriesMonthCharacterStepAndCountsOnlyThoseSavedAsOne()
	{
		int month = 11, entry = 4;
		string saved = "12_3_1";
		ZukanChildSet set = new GameObject("row").AddComponent<ZukanChildSet>();
		set.zukanChild = Enumerable.Range(0, 6).Select(i =>
		{
			GameObject go = new GameObject("event" + i);
			ZukanChild child = go.AddComponent<ZukanChild>();
			child.sprite = go.AddComponent<UISprite>();
			child.okSpriteName = "ok";
			child.ngSpriteName = "ng";
			return child;
		}).ToArray();
		PlayerPrefs.SetInt(saved, 1);
		PlayerPrefs.SetInt((month + 1) + "_3_2", 2);
		PlayerPrefs.SetInt((month + 2) + "_1_1", 1);

		// ZukanInit(11) reads keys of month 12. Only 12_3_1 holds 1, at entry (3 - 1) * 2 + 0 = 4;
		// the value 2 and the month-13 key are not counted.
		Assert.Equal(1, set.ZukanInit(month));
		Assert.Equal(Enumerable.Range(0, 6).Select(i => i == entry ? "ok" : "ng"), set.zukanChild.Select(c => c.sprite.spriteName));
	}

	[Fact]
	public void TheGalleryShowsTheSavedShareOf72AsAWholePercent()
	{
		// The loop saves every key but the last, 12_3_2. 71 of 72 is 98.6 %, shown as 99, so the
		// share is rounded, not truncated.
		for (int i = 0; i < 71; i++) PlayerPrefs.SetInt((i / 6 + 1) + "_" + (i % 6 / 2 + 1) + "_" + (i % 2 + 1), 1);
		StartGame();
		Assert.Equal("99 %", Text("zukanComp"));
	}
}
