/*
 * Takes no parameters and calls CalneniaScenarioManager.SetNextMonth unless isZukanMode is nonzero
 * or the manager object is missing. It then calls nextOrder in every case.
 */
namespace Novel
{
	public class SetnextmonthComponent:AbstractComponent
	{
		public SetnextmonthComponent()
		{
			
		}
		public override void start()
		{
			if(UnityEngine.PlayerPrefs.GetInt("isZukanMode",0)==0){
				UnityEngine.GameObject monthManager = UnityEngine.GameObject.Find("CalneniaScenarioManager");
				if(monthManager!=null){
					monthManager.GetComponent<CalneniaScenarioManager>().SetNextMonth();
				}
			}
			this.gameManager.nextOrder();
		}
	}
}
