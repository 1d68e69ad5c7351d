/*
 * Drives the event scene with scripts built by the shared Play helpers. A test writes scenario
 * lines, names the scenario under nextScenarioName, loads 4_1_1 and runs a frame. It then reads
 * back PlayerPrefs keys, script variables, log lines and the objects Find returns. Several tests
 * repeat the same tags with isZukanMode 1 to show that a gallery replay leaves saved progress
 * alone, and Engine.Wait is used to check timed effects.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EventTests : Play
{
	/// <summary>Opens the event scene on the given scenario and runs its first frame, where the script runs.</summary>
	static void RunEvent(string scenario)
	{
		// The key is written before the load because the scene takes its scenario from it, and the
		// checks expect the whole script to have run within this one frame.
		PlayerPrefs.SetString("nextScenarioName", scenario);
		Engine.LoadScene("4_1_1");
		Engine.Frame();
	}

	/// <summary>Has the open event scene's novel engine run another scenario.</summary>
	static void RunMore(string scenario)
	{
		// The current scene is kept, so objects and timers from earlier steps are still there to
		// compare.
		Find("novel").GetComponent<Novel.GameManager>().loadScenario(scenario);
	}

	static string Variable(string name) { return Novel.StatusManager.variable.values[name]; }

	[Fact]
	public void AffectionCoinsAndMonthChangeOutsideTheGalleryOnly()
	{
		// Index 11 is the last month, so two [setnextmonth] steps give 0 and then 1. The wrap to 0
		// is what restores the starting hearts checked below.
		PlayerPrefs.SetInt("monthNow", 11);
		StartGame();
		PlayerPrefs.SetInt("isZukanMode", 0);
		Scenario("step", "[setheart chara=1 point=10]", "[setheart chara=2 point=-50]", "[addcoin point=3]", "[setinmonthflag flag=2]");
		RunEvent("step");

		CalneniaHeartManager hearts = Find("CalneniaHeartManager").GetComponent<CalneniaHeartManager>();
		// Starting hearts are 25, 75, 10 and 0. Character 1 rises 75 + 10 = 85, and character 2
		// falls 10 - 50 = -40, which is kept as 0.
		Assert.Equal(85, hearts.GetHeart(1));
		Assert.Equal(85, PlayerPrefs.GetInt("CalneniaHeartManager_bbaHeart1"));
		Assert.Equal(0, PlayerPrefs.GetInt("CalneniaHeartManager_bbaHeart2", -1));
		Assert.Equal(3, PlayerPrefs.GetInt("CalneniaCoinManager_coin"));
		Assert.NotNull(Find("eventJewel"));
		Assert.Equal(2, PlayerPrefs.GetInt("inMonthFlag"));

		Scenario("month", "[setnextmonth]", "[setnextmonth]");
		RunEvent("month");
		Assert.Equal(1, PlayerPrefs.GetInt("monthNow"));
		// Each month change resets inMonthFlag to 1, and the wrap put the two hearts back to their
		// starting 75 and 10.
		Assert.Equal(1, PlayerPrefs.GetInt("inMonthFlag"));
		Assert.Equal(75, hearts.GetHeart(1));
		Assert.Equal(10, PlayerPrefs.GetInt("CalneniaHeartManager_bbaHeart2"));

		// In gallery mode the same kinds of tags run, but every saved value stays as it was; only
		// eventJewel still appears.
		PlayerPrefs.SetInt("isZukanMode", 1);
		Scenario("replay", "[setheart chara=1 point=10]", "[addcoin point=3]", "[setnextmonth]", "[setinmonthflag flag=2]");
		RunEvent("replay");
		Assert.Equal(75, hearts.GetHeart(1));
		Assert.Equal(3, PlayerPrefs.GetInt("CalneniaCoinManager_coin"));
		Assert.Equal(1, PlayerPrefs.GetInt("monthNow"));
		Assert.Equal(1, PlayerPrefs.GetInt("inMonthFlag"));
		Assert.NotNull(Find("eventJewel"));
	}

	[Fact]
	public void FlagsAndVariablesAreSetAndAMissingParameterStopsTheScript()
	{
		// Without StartGame and in gallery mode, [getconfession] for character 1 stores false.
		// After StartGame in normal play, the same tag stores true.
		PlayerPrefs.SetInt("isZukanMode", 1);
		Scenario("alone", "[getconfession var=ok chara=1]", "[checkzukanmode var=z]");
		RunEvent("alone");
		Assert.Equal("false", Variable("ok"));
		Assert.Equal("true", Variable("z"));

		StartGame();
		PlayerPrefs.SetInt("isZukanMode", 0);
		// score goes 3 - 1 = 2. Character 1 leads with 75 hearts and may confess, while character
		// 0 with 25 may not. [setplayerprefs name=late] lacks flag, so an error is logged and the
		// script stops, and never is not stored.
		Scenario("flags", "[setplayerprefs name=score flag=3]", "[setpointplus flag=score point=-1]",
			"[getconfession var=ok chara=1]", "[getconfession var=behind chara=0]", "[checkzukanmode var=z]",
			"[setplayerprefs name=late]", "[setplayerprefs name=never flag=1]");
		RunEvent("flags");
		Assert.Equal(2, PlayerPrefs.GetInt("score"));
		Assert.Equal("true", Variable("ok"));
		Assert.Equal("false", Variable("behind"));
		Assert.Equal("false", Variable("z"));
		Assert.True(Logged("ERROR: Novel: [setplayerprefs] needs the parameter flag"));
		Assert.Equal(0, PlayerPrefs.GetInt("never"));
	}

	[Fact]
	public void EventUiAnimationsMaterialScouterAndVideo()
	{
		PlayerPrefs.SetInt("isZukanMode", 0);
		Scenario("look", "[playvideo arg1=x.mp4]", "[showeventui hyouka=0]", "[showwarning]",
			"[playcharaanim chara=ba01 anim=ba01_smile]", "[playcharanextanim chara=ba02 anim=ba02_smile]",
			"[banrimaterial]", "[midoriscauter]");
		RunEvent("look");
		Assert.True(Logged("play movie x.mp4"));
		Assert.NotNull(Find("eventUp2"));
		Assert.Null(Find("eventUp"));
		Assert.Null(Find("eventDown"));
		Assert.NotNull(Find("eventWarning"));
		Assert.Null(Find("backButton"));
		Assert.Equal("ba01_smile", Find("ba01").animation.playingClip);
		Assert.Equal("ba02_idle", Find("ba02").animation.playingClip);
		SkinnedMeshRenderer body = Find("ba03").GetComponent<SkinnedMeshRenderer>();
		Animator scouter = Find("ba04").GetComponent<Animator>();
		Assert.Equal("base", body.material.name);
		Assert.False(scouter.enabled);

		// Timed from the script's frame: the scouter is on by 0.5 s, ba03 turns to tear and the
		// queued ba02 clip starts by 1 s, and the event UI and warning are gone by 2.1 s.
		Engine.Wait(0.5f);
		Assert.True(scouter.enabled);
		Assert.Equal("base", body.material.name);
		Engine.Wait(0.5f);
		Assert.Equal("tear", body.material.name);
		Assert.Equal("ba02_smile", Find("ba02").animation.playingClip);
		Engine.Wait(1.1f);
		Assert.Null(Find("eventUp2"));
		Assert.Null(Find("eventWarning"));

		// hyouka 1 shows only eventUp and 2 only eventDown. The scene is kept between rounds, so
		// the Where check also proves the earlier panels were removed.
		foreach (var shown in new[] { (1, "eventUp"), (2, "eventDown") })
		{
			Scenario("rate", "[showeventui hyouka=" + shown.Item1 + "]");
			RunMore("rate");
			Assert.Equal(new[] { shown.Item2 }, new[] { "eventUp", "eventUp2", "eventDown" }.Where(name => Find(name) != null));
			Engine.Wait(2.1f);
			Assert.Null(Find(shown.Item2));
		}

		PlayerPrefs.SetInt("isZukanMode", 1);
		Scenario("replay", "[showeventui hyouka=0]", "[midoriscauterstop]");
		RunMore("replay");
		Assert.Null(Find("eventUp2"));
		Assert.False(scouter.enabled);
	}

	[Fact]
	public void ScenesHomeDemoAndBackEndingAndTheGalleryBackButton()
	{
		StartGame();
		PlayerPrefs.SetInt("isZukanMode", 0);
		Scenario("leave", "[backhomescene]", "[setplayerprefs name=after flag=1]");
		RunEvent("leave");
		Assert.Equal("home", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("after"));

		// [demoscene] saves back as the next scenario. By 5.2 s the flow has reached ending_fix
		// through "end", whose [endingscene chara=2] opens camera mode 2 and saves EndingPicture
		// 2.
		Scenario("watch", "[demoscene load=demo back=end]");
		Scenario("end", "[endingscene chara=2]");
		RunEvent("watch");
		Assert.Equal("demo", Application.loadedLevelName);
		Assert.Equal("end", PlayerPrefs.GetString("nextScenarioName"));
		Engine.Wait(5.2f);
		Assert.Equal("ending_fix", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("CameraModeManager_ok2"));
		Assert.Equal(2, PlayerPrefs.GetInt("EndingPicture"));

		PlayerPrefs.SetInt("isZukanMode", 1);
		// In gallery mode [endingscene] goes home and saves neither value.
		Scenario("replay", "[endingscene chara=3]");
		RunEvent("replay");
		Assert.Equal("home", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("CameraModeManager_ok3"));
		Assert.Equal(2, PlayerPrefs.GetInt("EndingPicture"));

		Scenario("talk", "Hello.");
		RunEvent("talk");
		Tap("backButton");
		Assert.Equal("home", Application.loadedLevelName);
	}

	[Fact]
	public void DemoChainsQueueHandOverAndSpawn()
	{
		// Loaded with no scenario. At 1 s, shot2, spark and four piece clones exist while shot and
		// the spawn objects do not.
		Engine.LoadScene("demo");
		Engine.Frame();
		Assert.Equal("camera1", Find("camera").animation.playingClip);
		Assert.Equal("queue1", Find("queue").animation.playingClip);
		Assert.Null(Find("shot2"));

		Engine.Wait(1f);
		Assert.Equal("camera2", Find("camera").animation.playingClip);
		Assert.Equal("queue2", Find("queue").animation.playingClip);
		Assert.Null(Find("shot"));
		Assert.NotNull(Find("shot2"));
		Assert.Null(Find("spawn"));
		Assert.Null(Find("spawn4"));
		Assert.NotNull(Find("spark(Clone)"));
		for (int i = 0; i < 4; i++) Assert.NotNull(Find("piece" + i + "(Clone)"));

		Engine.Wait(1.1f);
		Assert.Null(Find("camera"));
		Assert.False(Find("queue").animation.isPlaying);
	}

	[Fact]
	public void EndingPictureCreditsShareAndHome()
	{
		StartGame();
		string[] pictures = { "SR_tiyo", "SR_sayuri", "SR_banri", "SR_midori" };
		for (int i = 0; i < 4; i++)
		{
			PlayerPrefs.SetInt("EndingPicture", i);
			Engine.LoadScene("ending_fix");
			Engine.Frame();
			Assert.Equal(pictures[i], SpriteName("picture"));
		}

		Transform labels = Find("creditLabels").transform;
		// The labels rise 30 units a second, or 180 while credits is held. After release they stop
		// near y 0 within 5 s, and then endButtons appear and the credits collider turns off.
		float y = labels.localPosition.y;
		Engine.Wait(1f);
		Assert.Equal(y + 30f, labels.localPosition.y, 1);
		Engine.Press("credits");
		Engine.Wait(1f);
		Assert.Equal(y + 180f, labels.localPosition.y, 1);
		Engine.Release("credits");
		Assert.Null(Find("endButtons"));
		Engine.Wait(5f);
		Assert.InRange(labels.localPosition.y, 0f, 1f);
		Assert.NotNull(Find("endButtons"));
		Assert.False(Find("credits").GetComponent<BoxCollider>().enabled);

		Tap("shareButton");
		Assert.True(Logged("screenshot saved to the gallery"));
		Assert.NotNull(Find("shareUi"));
		Assert.Null(Find("credits"));
		Assert.Null(Find("shareButton"));
		Tap("twitter");
		Tap("facebook");
		foreach (string app in new[] { "twi", "facebook.katana" })
		{
			// Single demands exactly one share line per network, each starting with a hashtag,
			// holding an http link and ending with the image note.
			string line = Engine.log.Single(l => l.StartsWith("Android: share to " + app + ": #"));
			Assert.Contains(" http://", line);
			Assert.EndsWith("with image", line);
		}

		Tap("toHome");
		Assert.Equal("home", Application.loadedLevelName);
	}

	[Fact]
	public void ConfessionNeedsNoOneAheadTiesAndAFullHeartMay()
	{
		CalneniaHeartManager hearts = new GameObject("hearts").AddComponent<CalneniaHeartManager>();
		Engine.Frame();

		// Starting hearts 25, 75, 10, 0: only the second character leads.
		Assert.Equal(new[] { false, true, false, false }, Enumerable.Range(0, 4).Select(hearts.CheckConfessionOk));
		// SetHeart adds, so 25 + 50 = 75 ties character 1, and both may confess; a tie does not
		// block.
		hearts.SetHeart(0, 50);
		Assert.True(hearts.CheckConfessionOk(0));
		Assert.True(hearts.CheckConfessionOk(1));
		// 0 + 200 is capped at 100, which puts character 3 ahead and blocks the two at 75. In the
		// next step 75 + 25 ties it, and both may confess.
		hearts.SetHeart(3, 200);
		Assert.Equal(100, hearts.GetHeart(3));
		Assert.Equal(new[] { false, false, false, true }, Enumerable.Range(0, 4).Select(hearts.CheckConfessionOk));
		hearts.SetHeart(1, 25);
		Assert.True(hearts.CheckConfessionOk(1));
		Assert.True(hearts.CheckConfessionOk(3));
	}
}
