/*
 * Adds the required "point" integer to the PlayerPrefs int named by "flag", then calls nextOrder.
 */
namespace Novel
{
	public class SetpointplusComponent:AbstractComponent
	{
		public SetpointplusComponent()
		{
			
			this.arrayVitalParam = new System.Collections.Generic.List<string>{"flag","point"};
			this.originalParam = new System.Collections.Generic.Dictionary<string, string>{{"flag",""},{"point",""}};
		}
		public override void start()
		{
			string point=this.param["point"];
			string flag=this.param["flag"];
			int number=int.Parse(point);
			// A missing key counts as 0. With point 5 on an unset key, the first run stores 5 and
			// a second run stores 10.
			UnityEngine.PlayerPrefs.SetInt(flag,UnityEngine.PlayerPrefs.GetInt(flag,0)+number);
			this.gameManager.nextOrder();
		}
	}
}
