// Replacement for the novel-script engine: reads DATA_DIR/scenario/NAME.txt and runs its tag lines as Novel.<Tag>Component commands.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

namespace Novel
{
	public abstract class AbstractComponent
	{
		public List<string> arrayVitalParam = new List<string>();
		public Dictionary<string, string> originalParam = new Dictionary<string, string>();
		public Dictionary<string, string> param;
		public GameManager gameManager;

		public abstract void start();
	}

	public class Variable
	{
		public readonly Dictionary<string, string> values = new Dictionary<string, string>();

		public void set(string name, string value) { values[name] = value; }
	}

	public static class StatusManager
	{
		public static readonly Variable variable = new Variable();
	}

	/// <summary>Runs a scenario line by line: message text is printed, a tag line runs its command.</summary>
	public class GameManager : MonoBehaviour
	{
		List<string> lines = new List<string>();
		int next;

		public void loadScenario(string name)
		{
			string path = Path.Combine(Application.dataPath, "scenario", name + ".txt");
			if (!File.Exists(path))
			{
				Debug.LogError("Novel: no scenario " + path);
				return;
			}
			lines = File.ReadAllLines(path).ToList();
			next = 0;
			nextOrder();
		}

		public void nextOrder()
		{
			while (next < lines.Count)
			{
				string line = lines[next++].Trim();
				if (line.Length == 0) continue;
				if (!line.StartsWith("["))
				{
					Debug.Log("Novel: " + line);
					continue;
				}
				Run(line);
				return;
			}
		}

		void Run(string line)
		{
			Match tag = Regex.Match(line, @"^\[(\w+)(.*)\]$");
			string tagName = tag.Success ? tag.Groups[1].Value : line;
			string typeName = tagName.Length == 0 ? "" : "Novel." + char.ToUpper(tagName[0]) + tagName.Substring(1) + "Component";
			Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(typeName)).FirstOrDefault(t => t != null);
			if (!tag.Success || type == null)
			{
				Debug.LogError("Novel: unknown tag " + line);
				return;
			}
			AbstractComponent command = (AbstractComponent)Activator.CreateInstance(type);
			command.param = new Dictionary<string, string>(command.originalParam);
			foreach (Match pair in Regex.Matches(tag.Groups[2].Value, "(\\w+)=(\"([^\"]*)\"|\\S+)"))
			{
				command.param[pair.Groups[1].Value] = pair.Groups[3].Success ? pair.Groups[3].Value : pair.Groups[2].Value;
			}
			foreach (string vital in command.arrayVitalParam)
			{
				if (!command.param.ContainsKey(vital) || command.param[vital] == "")
				{
					Debug.LogError("Novel: [" + tagName + "] needs the parameter " + vital);
					return;
				}
			}
			command.gameManager = this;
			command.start();
		}
	}
}
