/*
 * Calls Scauter on the MidoriScauter component of the "ba04" object, then calls nextOrder.
 */
namespace Novel
{
	public class MidoriscauterComponent:AbstractComponent
	{
		public MidoriscauterComponent()
		{
		}
		public override void start()
		{
			MidoriScauter midori_ba=UnityEngine.GameObject.Find("ba04").GetComponent<MidoriScauter>();
			midori_ba.Scauter();
			this.gameManager.nextOrder();
		}
	}
}
