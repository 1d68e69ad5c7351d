/*
 * Shows the warning UI on the "UI event" object in every mode, then calls nextOrder.
 */
namespace Novel
{
	public class ShowwarningComponent:AbstractComponent
	{
		public ShowwarningComponent()
		{
			
		}
		public override void start()
		{
			UnityEngine.GameObject.Find("UI event").GetComponent<UIEventManager>().ShowUIWarning();
			this.gameManager.nextOrder();
		}
	}
}
