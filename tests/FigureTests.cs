/*
 * Covers figure collection: the gacha draw and its rarity bands, the figure gallery grid, camera
 * mode, and the figure and capture viewers. Random.Seed fixes each draw, so a seed gives one
 * figure number. The number in the clone's name is then checked against the band table and against
 * the character and pose it selects.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class FigureTests : Play
{
	/// <summary>The gacha's band of each group of four figures (n / 4): chouGekiRare, gekiRare, rare or normal.</summary>
	const string bands = "nrrrnnnnnnnrnrrnrnnrrgrgcrcgrg";

	/// <summary>
	/// Single throws unless there is exactly one child, so this also checks that only one model was
	/// placed.
	/// </summary>
	static GameObject Only(string name) { return Find(name).transform.Cast<Transform>().Single().gameObject; }

	static string Playing(string name) { return Find(name).animation.playingClip; }

	static void OpenShopGacha()
	{
		Tap("shopButton");
		Engine.Wait(0.1f);
		Tap("gachaButton");
		Engine.Wait(0.1f);
	}

	[Fact]
	public void GachaSpendsFiveCoinsAndDrawsAFigureThatTurns()
	{
		// 4 coins are too few, so the first tap opens coinShop and charges nothing. SetCoin adds,
		// making 6, and a draw leaves 1, so the price is 5.
		PlayerPrefs.SetInt("CalneniaCoinManager_coin", 4);
		StartGame();
		OpenShopGacha();
		Tap("gacha");
		Assert.NotNull(Find("coinShop"));
		Assert.Equal(4, PlayerPrefs.GetInt("CalneniaCoinManager_coin"));

		Find("CalneniaCoinManager").GetComponent<CalneniaCoinManager>().SetCoin(2); // as a coin purchase does
		// Seed 146 draws figure 105, band 'c', hence ball gacha_01 and the chouGekiRare text.
		Random.Seed(146);
		Tap("gacha");
		Assert.Equal(1, PlayerPrefs.GetInt("CalneniaCoinManager_coin"));
		Assert.Null(Find("gachaSub"));
		Assert.Equal("wipe_in", Playing("wipe_root_anim"));
		Engine.Wait(0.2f);
		Assert.Equal("home", Application.loadedLevelName);
		Engine.Wait(0.1f);

		Assert.Equal("gacha", Application.loadedLevelName);
		Assert.Equal("gacha_01", SpriteName("ball"));
		Assert.NotNull(Find("chouGekiRare"));
		Assert.Null(Find("gekiRare"));
		Assert.Null(Find("rare"));
		Transform figure = Only("modelRoot").transform;
		Assert.Equal("figure105(Clone)", figure.gameObject.name);
		Assert.Equal("(0.0, -350.0, 0.0) (4.0, 180.0, 0.0) (330.0, 330.0, 330.0)",
			figure.localPosition + " " + figure.localEulerAngles + " " + figure.localScale);
		Assert.Equal(1, PlayerPrefs.GetInt("figureGet105"));

		// The root turns -10 degrees a second on its own. While it is pressed that turn stops, and
		// the drags of 300 and 100 add exactly 50 degrees over ten frames. After release the turn
		// resumes, and three frames at 1/30 s each take 1 more degree: turned - 10 + 50 - 1 =
		// turned + 39.
		Transform root = Find("modelRoot").transform;
		float turned = root.localEulerAngles.y;
		Engine.Wait(1f);
		Assert.Equal(turned - 10f, root.localEulerAngles.y, 2);
		Engine.Press("modelRoot");
		Engine.Drag("modelRoot", 300);
		Engine.Drag("modelRoot", 100);
		Engine.Frame(10);
		Assert.Equal(turned - 10f + 50f, root.localEulerAngles.y, 2);
		Engine.Release("modelRoot");
		Engine.Frame(3);
		Assert.Equal(turned + 39f, root.localEulerAngles.y, 2);

		Tap("back");
		Assert.Equal("home", Application.loadedLevelName);
	}

	[Fact]
	public void FigureGalleryShowsObtainedFiguresAndOpensThem()
	{
		// Six of 120 figures saved is 5 %, which the pattern matches with or without a space.
		foreach (int n in new[] { 3, 10, 20, 40, 80, 119 }) PlayerPrefs.SetInt("figureGet" + n.ToString("000"), 1);
		StartGame();

		Transform grid = Find("figureGrid").transform;
		Assert.Equal(Enumerable.Range(0, 120).Select(n => n.ToString("000")), grid.Cast<Transform>().Select(t => t.gameObject.name));
		Assert.Equal("figure003", SpriteName("figureGrid/003"));
		Assert.Equal("figure119", SpriteName("figureGrid/119"));
		Assert.Equal("figure_ng", SpriteName("figureGrid/004"));
		Assert.Matches("^5 ?%$", Text("figureComp"));

		Tap("figureGrid/004");
		Assert.Null(Find("figureShow"));
		Tap("figureGrid/003");
		Assert.Equal("figure003(Clone)", Only("figureRoot").name);
		Tap("figureShowClose");
		Engine.Wait(0.2f);
		Assert.Null(Find("figureShow"));
		Tap("figureGrid/010");
		Assert.Equal("figure010(Clone)", Only("figureRoot").name);
	}

	[Fact]
	public void CameraModeOpensForCharactersWhoseEndingWasSeen()
	{
		// Only character 2 has a seen ending, so only camera2 shows camera_ok. Tapping the locked
		// camera1 stays home and saves no model.
		PlayerPrefs.SetInt("CameraModeManager_ok2", 1);
		StartGame();

		Assert.Equal(new[] { "camera_ng", "camera_ng", "camera_ok", "camera_ng" }, new[] { 0, 1, 2, 3 }.Select(i => SpriteName("camera" + i)));
		Tap("camera1");
		Assert.Equal("home", Application.loadedLevelName);
		Assert.Equal(-1, PlayerPrefs.GetInt("CameraModeManager_model", -1));
		Tap("camera2");
		Assert.Equal(2, PlayerPrefs.GetInt("CameraModeManager_model"));
		Assert.Equal("cameraMode", Application.loadedLevelName);
	}

	[Fact]
	public void CameraModeClicksStepThroughTheClipsWithScouterAndTears()
	{
		// Model 3 loads chara04 turned 180 degrees. Clicks at one point step ba04 through pose,
		// scau and idle, with the scouter on only for scau; for model 2 the clicks toggle ba03's
		// material.
		PlayerPrefs.SetInt("CameraModeManager_model", 3);
		Engine.LoadScene("cameraMode");
		Engine.Frame();
		Assert.Equal("chara04(Clone)", Find("ba04").transform.parent.gameObject.name);
		Assert.Equal(180f, Find("chara04(Clone)").transform.localEulerAngles.y);
		Animator scouter = Find("ba04").GetComponent<Animator>();
		string[] steps = { "ba04_pose", "ba04_scau", "ba04_idle" };
		foreach (string step in steps)
		{
			Engine.Click(320, 568);
			Engine.Frame();
			Assert.Equal(step, Playing("ba04"));
			Assert.Equal(step == "ba04_scau", scouter.enabled);
		}

		PlayerPrefs.SetInt("CameraModeManager_model", 2);
		Engine.LoadScene("cameraMode");
		Engine.Frame();
		SkinnedMeshRenderer body = Find("ba03").GetComponent<SkinnedMeshRenderer>();
		foreach (string material in new[] { "base", "tear", "base" })
		{
			Engine.Click(320, 568);
			Engine.Frame();
			Assert.Equal(material, body.material.name);
		}
		Assert.Equal("ba03_idle", Playing("ba03"));
	}

	[Fact]
	public void FigureViewerRandomChangeAndItemCapture()
	{
		Engine.LoadScene("figure");
		Engine.Frame();
		Assert.NotNull(Find("ba01"));
		// A click at x 500 changes nothing, but one at x 100 picks a random figure. Seed 7 logs 6,
		// and 6 % 4 = 2 shows the third model, ba03, in its pose.
		Engine.Click(500, 1100);
		Engine.Frame();
		Assert.NotNull(Find("ba01"));

		Random.Seed(7);
		Engine.Click(100, 1100);
		Engine.Frame();
		Assert.Equal("6", Engine.log.Last());
		Assert.Equal(new[] { false, false, true, false }, new[] { 1, 2, 3, 4 }.Select(i => Find("ba0" + i) != null));
		Assert.Equal("pose", Playing("ba03"));

		Engine.LoadScene("capture");
		Engine.Frame();
		for (int i = 1; i <= 3; i++)
		{
			Assert.True(Logged("capture screenshot item" + i + ".png"));
			Assert.Equal(new[] { i }, new[] { 1, 2, 3 }.Where(n => Find("item" + n) != null));
			Engine.Wait(1f);
		}
		Assert.Null(Find("item3"));
	}

	[Theory]
	[InlineData(146, 'c', "gacha_01", "chouGekiRare")]
	[InlineData(14, 'g', "gacha_01", "gekiRare")]
	[InlineData(1, 'r', "gacha_02", "rare")]
	[InlineData(68, 'n', "gacha_03", null)]
	public void EachRarityBandDrawsFromItsOwnSet(int seed, char band, string ball, string text)
	{
		// The figure number is read from characters 6 to 8 of "figureNNN(Clone)". Bands c and g
		// share ball gacha_01, while a normal figure gets gacha_03 and no rarity text.
		Random.Seed(seed);
		Engine.LoadScene("gacha");
		Engine.Frame();

		int figure = int.Parse(Only("modelRoot").name.Substring(6, 3));
		Assert.Equal(band, bands[figure / 4]);
		Assert.Equal(ball, SpriteName("ball"));
		Assert.Equal(text, new[] { "rare", "gekiRare", "chouGekiRare" }.SingleOrDefault(name => Find(name) != null));
	}

	[Fact]
	public void FigureNumberPicksCharacterByRemainderAndPoseByQuotient()
	{
		Engine.LoadScene("figure");
		Engine.Frame();
		CalneniaFigureManager manager = Find("figureManager").GetComponent<CalneniaFigureManager>();
		// n % 4 picks the single active model and n / 4 the clip in its pose state, so n = 6 gives
		// model 2 with poseClips[1].
		for (int n = 0; n < 16; n++)
		{
			manager.SetFigure(n);
			GameObject[] shown = manager.charaModels.Where(m => m.activeSelf).ToArray();
			Assert.Equal(new[] { manager.charaModels[n % 4] }, shown);
			Assert.Equal("pose", shown[0].animation.playingClip);
			Assert.Same(manager.poseClips[n / 4], shown[0].animation.Cast<AnimationState>().Single(s => s.name == "pose").clip);
		}
	}
}
