/*
 * Drives the game from standard input. It resets the Engine, registers the scenes, sets the data
 * folder, loads "loading" and runs one frame. Then it handles one command per line with Run, and
 * runs one more Engine.Frame after each command, even when the command threw. Set, Send and a
 * named Show reach objects through Active, while Show, ShowTree and ShowParts print state to the
 * console.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Does the engine's part: builds the scenes, runs a frame after each command read from stdin, passes taps and keys on.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		// With no argument the data folder is the current directory; CreateDirectory makes it when
		// missing and leaves an existing one alone.
		string dataFolder = args.Length > 0 ? args[0] : ".";
		Directory.CreateDirectory(dataFolder);
		Engine.Reset();
		Scenes.Register();
		Engine.SetDataFolder(dataFolder);
		Engine.LoadScene("loading");
		Engine.Frame();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// The line splits into at most three words, and the third keeps its inner spaces, so
			// "set bbaName hello world" gives words[2] = "hello world".
			string[] words = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
			// Blank lines run no frame, and quit ends the loop without a final frame.
			if (words.Length == 0) continue;
			if (words[0] == "quit") break;
			// A failing command, such as a bad number or an unknown object, is logged with its
			// innermost exception's message, and the frame below still runs.
			try { Run(words); }
			catch (Exception e) { Debug.LogError(e.GetBaseException().Message); }
			Engine.Frame();
		}
	}

	/// <summary>
	/// Invariant culture makes "0.5" parse the same under any system locale; null or bad text
	/// throws, and Main logs it.
	/// </summary>
	static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	static void Run(string[] words)
	{
		string name = words.Length > 1 ? words[1] : null;
		string rest = words.Length > 2 ? words[2] : null;
		switch (words[0])
		{
			case "tap": Engine.Tap(name); break;
			case "press": Engine.Press(name); break;
			case "release": Engine.Release(name); break;
			case "drag": Engine.Drag(name, Number(rest)); break;
			case "click": Engine.Click(Number(name), Number(rest)); break;
			// Enum.Parse is case-sensitive here: "Escape" works, "escape" throws.
			case "key": Engine.Key((KeyCode)Enum.Parse(typeof(KeyCode), name)); break;
			case "send": Send(name, rest); break;
			// A missing value sets empty text; on a scroll bar that empty value fails to parse and
			// throws.
			case "set": Set(name, rest ?? ""); break;
			case "wait": Engine.Wait(Number(name)); break;
			case "pause": Engine.Pause(true); break;
			case "resume": Engine.Pause(false); break;
			case "load": Engine.LoadScene(name); break;
			case "show": Show(name); break;
			case "prefs": foreach (string pref in PlayerPrefs.Lines()) Console.WriteLine(pref); break;
			default: Console.WriteLine("commands: tap|press|release NAME, drag NAME X, click X Y, key Escape|Menu, send NAME METHOD [ARG], set NAME VALUE, wait SECONDS, pause, resume, load SCENE, show [NAME], prefs, quit"); break;
		}
	}

	static GameObject Active(string name)
	{
		GameObject go = GameObject.Find(name);
		// A name that Find cannot resolve throws here, so callers never receive null.
		if (go == null) throw new ArgumentException("no active object " + name);
		return go;
	}

	static void Send(string name, string rest)
	{
		GameObject go = Active(name);
		// The rest splits once into method and argument. "WindowOpen" sends no argument, "Foo 3"
		// sends int 3 and "Foo true" a bool, while "Foo 3.5" fails both parses and goes as the
		// string "3.5".
		string[] parts = (rest ?? "").Split(new[] { ' ' }, 2);
		if (parts.Length == 1) { go.SendMessage(parts[0]); return; }
		int number;
		bool flag;
		if (int.TryParse(parts[1], out number)) go.SendMessage(parts[0], number);
		else if (bool.TryParse(parts[1], out flag)) go.SendMessage(parts[0], flag);
		else go.SendMessage(parts[0], parts[1]);
	}

	static void Set(string name, string value)
	{
		GameObject go = Active(name);
		// The first of UILabel, GUIText and UIScrollBar found wins; an object with none of them is
		// left unchanged without error.
		if (go.GetComponent<UILabel>() != null) go.GetComponent<UILabel>().text = value;
		else if (go.GetComponent<GUIText>() != null) go.GetComponent<GUIText>().text = value;
		else if (go.GetComponent<UIScrollBar>() != null) go.GetComponent<UIScrollBar>().value = Number(value);
	}

	static void Show(string name)
	{
		Console.WriteLine("scene " + Application.loadedLevelName);
		if (name == null) Console.WriteLine("volume " + AudioListener.volume.ToString(CultureInfo.InvariantCulture));
		// With no name every root is walked; with a name only that object's subtree is shown,
		// followed by its transform and components.
		foreach (GameObject root in name == null ? Engine.Roots : new[] { Active(name) }) ShowTree(root, 0);
		if (name != null) ShowParts(Active(name));
		foreach (var variable in Novel.StatusManager.variable.values) Console.WriteLine("variable " + variable.Key + " = " + variable.Value);
	}

	static void ShowParts(GameObject go)
	{
		Transform t = go.transform;
		Console.WriteLine("position " + t.localPosition);
		Console.WriteLine("angles " + t.localEulerAngles);
		Console.WriteLine("scale " + t.localScale);
		Animator animator = go.GetComponent<Animator>();
		SkinnedMeshRenderer body = go.GetComponent<SkinnedMeshRenderer>();
		Collider collider = go.GetComponent<Collider>();
		if (animator != null) Console.WriteLine("Animator enabled=" + animator.enabled);
		if (body != null) Console.WriteLine("SkinnedMeshRenderer material=" + (body.material == null ? "none" : body.material.name));
		if (collider != null) Console.WriteLine(collider.GetType().Name + " enabled=" + collider.enabled);
	}

	static void ShowTree(GameObject go, int depth)
	{
		// An inactive object is skipped together with its whole subtree.
		if (!go.activeInHierarchy) return;
		string line = new string(' ', depth * 2) + go.name;
		UILabel label = go.GetComponent<UILabel>();
		UISprite sprite = go.GetComponent<UISprite>();
		if (label != null) line += " text=\"" + label.text + "\"";
		// Fill prints with two decimals, e.g. 0.5 as "0.50".
		if (sprite != null) line += " sprite=" + sprite.spriteName + " fill=" + sprite.fillAmount.ToString("0.00", CultureInfo.InvariantCulture);
		if (go.animation != null && go.animation.isPlaying) line += " playing=" + go.animation.playingClip;
		Console.WriteLine(line);
		foreach (Transform child in go.transform) ShowTree(child.gameObject, depth + 1);
	}
}
