/*
 * Parses the required "chara" number. Outside isZukanMode it sets CameraModeManager_ok plus that
 * number to 1, records the number as EndingPicture and loads "ending_fix". Otherwise it loads
 * "home", and it never calls nextOrder.
 */
namespace Novel
{
	public class EndingsceneComponent:AbstractComponent
	{
		public EndingsceneComponent()
		{
			this.arrayVitalParam = new System.Collections.Generic.List<string>{"chara"};
			this.originalParam = new System.Collections.Generic.Dictionary<string, string>{{"chara",""}};
		}
		public override void start()
		{
			int chara_no=int.Parse(this.param["chara"]);
			if(UnityEngine.PlayerPrefs.GetInt("isZukanMode",0)==0){
				// For example, chara 3 sets the key "CameraModeManager_ok3".
				UnityEngine.PlayerPrefs.SetInt("CameraModeManager_ok"+chara_no.ToString(),1);
				UnityEngine.PlayerPrefs.SetInt("EndingPicture",chara_no);
			
				UnityEngine.Application.LoadLevel("ending_fix");
			}else{
				UnityEngine.Application.LoadLevel("home");
			}
		}
	}
}
