/*
 * Stores the required "flag" integer under the PlayerPrefs key named by "name", replacing any old
 * value, then calls nextOrder. It does not check isZukanMode.
 */
namespace Novel
{
	public class SetplayerprefsComponent:AbstractComponent
	{
		public SetplayerprefsComponent()
		{
			
			this.arrayVitalParam = new System.Collections.Generic.List<string>{"name","flag"};
			this.originalParam = new System.Collections.Generic.Dictionary<string, string>{{"name",""},{"flag",""}};
		}
		public override void start()
		{
			string name=this.param["name"];
			int flag=int.Parse(this.param["flag"]);
			UnityEngine.PlayerPrefs.SetInt(name,flag);
			this.gameManager.nextOrder();
		}
	}
}
