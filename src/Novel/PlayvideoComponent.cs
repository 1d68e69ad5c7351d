/*
 * Logs the movie named by the required "arg1" parameter and plays it full screen on black, where
 * any input cancels it, then calls nextOrder.
 */
namespace Novel
{
	public class PlayvideoComponent:AbstractComponent
	{
		public PlayvideoComponent()
		{
			
			this.arrayVitalParam = new System.Collections.Generic.List<string>{"arg1"};
			this.originalParam = new System.Collections.Generic.Dictionary<string, string>{{"arg1",""}};
		}
		public override void start()
		{
			string arg1=this.param["arg1"];
			UnityEngine.Debug.Log("PlayvideoComponent:"+arg1);
			UnityEngine.Handheld.PlayFullScreenMovie(arg1, UnityEngine.Color.black, UnityEngine.FullScreenMovieControlMode.CancelOnInput);
			this.gameManager.nextOrder();
		}
	}
}
