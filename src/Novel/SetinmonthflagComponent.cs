/*
 * Parses the required "flag" integer and passes it to CalneniaScenarioManager.SetInMonthFlag. The
 * call is skipped in isZukanMode or when that object is absent, but nextOrder runs in every case.
 */
namespace Novel
{
	public class SetinmonthflagComponent:AbstractComponent
	{
		public SetinmonthflagComponent()
		{
			this.arrayVitalParam = new System.Collections.Generic.List<string>{"flag"};
			this.originalParam = new System.Collections.Generic.Dictionary<string, string>{{"flag",""}};
		}
		public override void start()
		{
			int flag=int.Parse(this.param["flag"]);
			if(UnityEngine.PlayerPrefs.GetInt("isZukanMode",0)==0){
				UnityEngine.GameObject monthManager = UnityEngine.GameObject.Find("CalneniaScenarioManager");
				if(monthManager!=null){
					monthManager.GetComponent<CalneniaScenarioManager>().SetInMonthFlag(flag);
				}
			}
			this.gameManager.nextOrder();
		}
	}
}
