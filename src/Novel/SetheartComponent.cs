/*
 * Parses the required "chara" and "point" integers and passes them to
 * CalneniaHeartManager.SetHeart only when isZukanMode is 0 or unset and the manager exists. It
 * calls nextOrder either way.
 */
namespace Novel
{
	public class SetheartComponent:AbstractComponent
	{

		public SetheartComponent()
		{
			
			this.arrayVitalParam = new System.Collections.Generic.List<string>{"chara","point"};
			this.originalParam = new System.Collections.Generic.Dictionary<string, string>{{"chara",""},{"point",""}};
		}
		public override void start()
		{
			// Both parses run before the mode check, so a non-numeric value throws even in
			// isZukanMode.
			int chara=int.Parse(this.param["chara"]);
			int point=int.Parse(this.param["point"]);
			if(UnityEngine.PlayerPrefs.GetInt("isZukanMode",0)==0){
				UnityEngine.GameObject heartManager = UnityEngine.GameObject.Find("CalneniaHeartManager");
				if(heartManager!=null){
					heartManager.GetComponent<CalneniaHeartManager>().SetHeart(chara,point);
				}
			}
			this.gameManager.nextOrder();
		}
	}
}
