/*
 * Parses the required "hyouka" number and, outside isZukanMode, shows one event UI on the "UI
 * event" object. It calls nextOrder in every case.
 */
namespace Novel
{
	public class ShoweventuiComponent:AbstractComponent
	{
		public ShoweventuiComponent()
		{
			this.arrayVitalParam = new System.Collections.Generic.List<string>{"hyouka"};
			this.originalParam = new System.Collections.Generic.Dictionary<string, string>{{"hyouka",""}};
		}
		public override void start()
		{
			int type=int.Parse(this.param["hyouka"]);
			if(UnityEngine.PlayerPrefs.GetInt("isZukanMode",0)==0){
				// A value of 0 shows ShowUIUp2, 1 shows ShowUIUp and 2 shows ShowUIDown. Any other
				// value shows nothing.
				switch(type){
					case 0:
					UnityEngine.GameObject.Find("UI event").GetComponent<UIEventManager>().ShowUIUp2();
					break;
					case 1:
					UnityEngine.GameObject.Find("UI event").GetComponent<UIEventManager>().ShowUIUp();
					break;
					case 2:
					UnityEngine.GameObject.Find("UI event").GetComponent<UIEventManager>().ShowUIDown();
					break;
				}
			}
			this.gameManager.nextOrder();
		}
	}
}
