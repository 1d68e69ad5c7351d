/*
 * Writes "true" or "false" into the script variable named by the required "var" parameter,
 * depending on whether isZukanMode is nonzero, then calls nextOrder.
 */
namespace Novel
{
	public class CheckzukanmodeComponent:AbstractComponent
	{
		public CheckzukanmodeComponent()
		{
			this.arrayVitalParam = new System.Collections.Generic.List<string>{"var"};
			this.originalParam = new System.Collections.Generic.Dictionary<string, string>{{"var",""}};
		}
		public override void start()
		{
			string name=this.param["var"];
			bool flag=true;
			// A missing isZukanMode key reads as 0, which gives "false".
			if(UnityEngine.PlayerPrefs.GetInt("isZukanMode",0)==0){
				flag=false;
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
