/*
 * Parses the required "point" parameter and passes it to CalneniaCoinManager.SetCoin only when
 * isZukanMode is 0 or unset and the manager object exists, then shows the jewel UI and calls
 * nextOrder.
 */
namespace Novel
{
	public class AddcoinComponent:AbstractComponent
	{
		public AddcoinComponent()
		{
			this.arrayVitalParam = new System.Collections.Generic.List<string>{"point"};
			this.originalParam = new System.Collections.Generic.Dictionary<string, string>{{"point",""}};
		}
		public override void start()
		{
			int point=int.Parse(this.param["point"]);
			// The jewel UI below is still shown in isZukanMode, even though the coin call is
			// skipped.
			if(UnityEngine.PlayerPrefs.GetInt("isZukanMode",0)==0){
				UnityEngine.GameObject coinManager = UnityEngine.GameObject.Find("CalneniaCoinManager");
				if(coinManager!=null){
					coinManager.GetComponent<CalneniaCoinManager>().SetCoin(point);
				}
			}
			UnityEngine.GameObject.Find("UI event").GetComponent<UIEventManager>().ShowUIJewel();
			this.gameManager.nextOrder();
		}
	}
}
