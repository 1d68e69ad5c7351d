using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of every test: a reset world with the example's scenes, its own data folder and no saved prefs.
/// </summary>
public abstract class Play
{
	protected readonly string data;

	protected Play()
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Engine.Reset();
		Scenes.Register();
		data = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(Path.Combine(data, "scenario"));
		Engine.SetDataFolder(data);
	}

	/// <summary>Starts the game from "loading" as the player would, and waits until it has opened home.</summary>
	protected static void StartGame(bool nameSeen = true)
	{
		if (nameSeen) PlayerPrefs.SetInt("playerNameIsOpen", 1);
		Engine.LoadScene("loading");
		Engine.Wait(0.5f);
	}

	protected static void Tap(string name) { Engine.Tap(name); Engine.Frame(); }

	protected static GameObject Find(string name) { return GameObject.Find(name); }

	protected static string Text(string name) { return Find(name).GetComponent<UILabel>().text; }

	protected static string SpriteName(string name) { return Find(name).GetComponent<UISprite>().spriteName; }

	protected static bool Logged(string part) { return Engine.log.Any(line => line.Contains(part)); }

	protected void Scenario(string name, params string[] lines)
	{
		File.WriteAllLines(Path.Combine(data, "scenario", name + ".txt"), lines);
	}
}
