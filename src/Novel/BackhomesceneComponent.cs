/*
 * Loads the "home" scene and, unlike most components here, never calls nextOrder.
 */
namespace Novel
{
	public class BackhomesceneComponent:AbstractComponent
	{
		public BackhomesceneComponent()
		{
		}
		public override void start()
		{
			UnityEngine.Application.LoadLevel("home");
		}
	}
}
