/*
 * Calls ChangeMaterial on the BanriChangeMaterial component of the "ba03" object, then calls
 * nextOrder.
 */
namespace Novel
{
	public class BanrimaterialComponent:AbstractComponent
	{
		public BanrimaterialComponent()
		{
		}
		public override void start()
		{
			BanriChangeMaterial banri_ba=UnityEngine.GameObject.Find("ba03").GetComponent<BanriChangeMaterial>();
			banri_ba.ChangeMaterial();
			this.gameManager.nextOrder();
		}
	}
}
