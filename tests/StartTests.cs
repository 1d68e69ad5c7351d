/*
 * Checks both launch paths from "loading": with no saved prefs the game shows the opening before
 * home, while StartGame's preset flag sends it straight home.
 */
using UnityEngine;
using Xunit;

public class StartTests : Play
{
	/// <summary>
	/// Looked up by name after each scene change, so every one must still exist once home has
	/// loaded.
	/// </summary>
	static readonly string[] managers = { "CalneniaCoinManager", "CalneniaHeartManager", "CalneniaScenarioManager",
		"CalneniaStaminaManager", "CalneniaVolumeManager", "calneniaTapjoy", "AdfurikunUtility", "directAd" };

	[Fact]
	public void FirstLaunchKeepsTheManagersAndPlaysTheOpeningBeforeHome()
	{
		// Skips StartGame, so playerNameIsOpen stays unset.
		Engine.LoadScene("loading");
		Engine.Wait(0.5f);

		Assert.Equal("opening", Application.loadedLevelName);
		foreach (string manager in managers) Assert.NotNull(GameObject.Find(manager));
		Assert.True(Logged("Ads: start ad"));
		Assert.Equal(1, PlayerPrefs.GetInt("iOSReview104", 0));
		Assert.True(Logged("play movie opening.mp4"));

		// Another three seconds lets the opening finish and hand over to home.
		Engine.Wait(3f);
		Assert.Equal("home", Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("CalneniaHomeBba"));
		foreach (string manager in managers) Assert.NotNull(GameObject.Find(manager));
	}

	[Fact]
	public void LaterLaunchGoesHomeAtOnce()
	{
		StartGame();

		Assert.Equal("home", Application.loadedLevelName);
		Assert.False(Logged("play movie"));
	}
}
