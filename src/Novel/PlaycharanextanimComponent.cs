/*
 * Queues the clip named by "anim" to play after the current animation of the object named by
 * "chara", using PlayQueued. It calls nextOrder at once, without waiting.
 */
namespace Novel
{
	public class PlaycharanextanimComponent:AbstractComponent
	{
		public PlaycharanextanimComponent()
		{
		
			this.arrayVitalParam = new System.Collections.Generic.List<string>{"chara","anim"};
			this.originalParam = new System.Collections.Generic.Dictionary<string, string>{{"chara",""},{"anim",""}};
		}
		public override void start()
		{
			string chara=this.param["chara"];
			string anim=this.param["anim"];
			UnityEngine.GameObject.Find(chara).animation.PlayQueued(anim);
			this.gameManager.nextOrder();
		}
	}
}
