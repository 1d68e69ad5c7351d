/*
 * Saves the required "back" parameter under the nextScenarioName PlayerPrefs key, then loads the
 * scene named by "load". It never calls nextOrder.
 */
namespace Novel
{
	public class DemosceneComponent:AbstractComponent
	{
		public DemosceneComponent()
		{
			this.arrayVitalParam = new System.Collections.Generic.List<string>{"load","back"};
			this.originalParam = new System.Collections.Generic.Dictionary<string, string>{{"load",""},{"back",""}};
		}
		public override void start()
		{
			string loadname=this.param["load"];
			string backname=this.param["back"];
			// Overwrites any earlier value stored under this key.
			UnityEngine.PlayerPrefs.SetString("nextScenarioName",backname);
			UnityEngine.Application.LoadLevel(loadname);
		}
	}
}
