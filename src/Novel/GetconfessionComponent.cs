/*
 * Asks CalneniaHeartManager.CheckConfessionOk about the required "chara" number and stores the
 * answer as "true" or "false" in the script variable named by "var", then calls nextOrder. Unlike
 * the setters here, it ignores isZukanMode.
 */
namespace Novel
{
	public class GetconfessionComponent:AbstractComponent
	{
		public GetconfessionComponent()
		{
			this.arrayVitalParam = new System.Collections.Generic.List<string>{"var","chara"};
			this.originalParam = new System.Collections.Generic.Dictionary<string, string>{{"var",""},{"chara",""}};
		}
		public override void start()
		{
			string name=this.param["var"];
			int chara_no=int.Parse(this.param["chara"]);
			// Stays false when no CalneniaHeartManager object exists, so the variable then becomes
			// "false".
			bool flag=false;
			UnityEngine.GameObject heartManager = UnityEngine.GameObject.Find("CalneniaHeartManager");
			if(heartManager!=null){
				flag=heartManager.GetComponent<CalneniaHeartManager>().CheckConfessionOk(chara_no);
			}
			
			if(flag){
				StatusManager.variable.set(name,"true");
			}else{
				StatusManager.variable.set(name,"false");
			}
			this.gameManager.nextOrder();
		}
	}
}
