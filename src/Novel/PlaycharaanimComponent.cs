/*
 * Cross-fades the object named by "chara" into the clip named by "anim" through its legacy
 * Animation component. It calls nextOrder at once, without waiting for the fade.
 */
namespace Novel
{
	public class PlaycharaanimComponent:AbstractComponent
	{
		public PlaycharaanimComponent()
		{
			
			this.arrayVitalParam = new System.Collections.Generic.List<string>{"chara","anim"};
			this.originalParam = new System.Collections.Generic.Dictionary<string, string>{{"chara",""},{"anim",""}};
		}
		public override void start()
		{
			string chara=this.param["chara"];
			string anim=this.param["anim"];
			UnityEngine.GameObject.Find(chara).animation.CrossFade(anim);
			this.gameManager.nextOrder();
		}
	}
}
