/*
 * Calls StopScauter on the MidoriScauter component of the "ba04" object, reversing what
 * MidoriscauterComponent starts, then calls nextOrder.
 */
namespace Novel
{
	public class MidoriscauterstopComponent:AbstractComponent
	{
		public MidoriscauterstopComponent()
		{
		}
		public override void start()
		{
			MidoriScauter midori_ba=UnityEngine.GameObject.Find("ba04").GetComponent<MidoriScauter>();
			midori_ba.StopScauter();
			this.gameManager.nextOrder();
		}
	}
}
