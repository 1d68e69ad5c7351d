// Stand-in for the engine's built-in components: Animation, Animator, Camera, colliders and physics rays, renderers, textures, GUIText.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AnimationClip : Object
	{
		public float length;
		public AnimationClip() { }
		public AnimationClip(string name, float length) { this.name = name; this.length = length; }
	}

	public class AnimationState
	{
		public string name;
		public AnimationClip clip;
	}

	/// <summary>Clips by name; one plays at a time for its length, then the queued ones follow.</summary>
	public class Animation : Behaviour, IEnumerable
	{
		public bool playAutomatically = true;
		public AnimationClip clip;
		List<AnimationState> states = new List<AnimationState>();
		List<string> queue = new List<string>();
		AnimationState current;
		float played;

		public bool isPlaying { get { return current != null; } }
		public string playingClip { get { return current == null ? null : current.name; } }

		void Start()
		{
			if (playAutomatically && clip != null) Play();
		}

		public void AddClip(AnimationClip newClip, string newName)
		{
			states.RemoveAll(s => s.name == newName);
			states.Add(new AnimationState { name = newName, clip = newClip });
		}

		public void RemoveClip(AnimationClip oldClip)
		{
			if (oldClip == null) return;
			states.RemoveAll(s => s.clip == oldClip);
			if (current != null && current.clip == oldClip) current = null;
		}

		public int GetClipCount() { return states.Count; }

		public bool Play() { return clip != null && Play(clip.name); }

		public bool Play(string animationName)
		{
			AnimationState state = states.FirstOrDefault(s => s.name == animationName);
			if (state == null)
			{
				Debug.LogError("The animation state " + animationName + " could not be played because it couldn't be found! (" + gameObject.name + ")");
				return false;
			}
			current = state;
			played = 0;
			queue.Clear();
			return true;
		}

		/// <summary>
		/// Switches clips at once, where Unity fades them over time.
		/// </summary>
		public void CrossFade(string animationName) { Play(animationName); }

		/// <summary>
		/// The mode is ignored: even QueueMode.PlayNow waits behind the current clip, where Unity
		/// starts it at once.
		/// </summary>
		public void PlayQueued(string animationName, QueueMode mode = QueueMode.CompleteOthers)
		{
			if (current == null) Play(animationName);
			else queue.Add(animationName);
		}

		internal void Advance(float deltaTime)
		{
			if (current == null) return;
			played += deltaTime;
			if (played < current.clip.length) return;
			current = null;
			if (queue.Count == 0) return;
			List<string> rest = queue.Skip(1).ToList();
			Play(queue[0]);
			queue.AddRange(rest);
		}

		public IEnumerator GetEnumerator() { return states.ToList().GetEnumerator(); }
	}

	public class Animator : Behaviour { }

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public class Camera : Behaviour
	{
		public static Camera main
		{
			// Takes any enabled camera on an active object, without the MainCamera tag check that
			// Unity makes.
			get { return Engine.All().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Camera>()).FirstOrDefault(c => c.enabled); }
		}

		/// <summary>
		/// Ignores the camera's projection, unlike Unity: the origin is the screen point itself and
		/// the direction is always +z.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position) { return new Ray(position, new Vector3(0, 0, 1)); }
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider { }

	/// <summary>No geometry: a ray hits the first enabled collider on an active object.</summary>
	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit
			{
				collider = Engine.All().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>()).FirstOrDefault(c => c.enabled)
			};
			return hitInfo.collider != null;
		}
	}

	public class Texture2D : Object
	{
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) { }
		/// <summary>
		/// Empty, where Unity copies screen pixels into the texture.
		/// </summary>
		public void ReadPixels(Rect source, int destX, int destY) { }
		public void Apply() { }
	}

	public class Material : Object
	{
		public Material(string name) { this.name = name; }
	}

	public class SkinnedMeshRenderer : Component
	{
		public Material material;
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}
}
