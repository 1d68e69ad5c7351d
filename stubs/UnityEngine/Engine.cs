// Stand-in for the engine's player loop, scene loading and input, driven by a host (the example or a test).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Pending
		{
			public MonoBehaviour target;
			public string method;
			public double due;
		}

		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly List<Pending> invokes = new List<Pending>();
		internal static readonly List<Coroutine> routines = new List<Coroutine>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		internal static bool building;
		internal static string pendingLoad;
		internal static int frameCount;
		public static readonly List<string> log = new List<string>();
		public const float frameTime = 1f / 30f;

		public static IEnumerable<GameObject> Roots { get { return roots.ToList(); } }

		public static void RegisterScene(string name, Action builder) { scenes[name] = builder; }

		/// <summary>Takes a built object out of the scene: never found, never updated, only copied.</summary>
		public static GameObject Prefab(GameObject go, string resourceName = null)
		{
			roots.Remove(go);
			foreach (GameObject g in Tree(go)) g.asset = true;
			if (resourceName != null) prefabs[resourceName] = go;
			return go;
		}

		public static void SetDataFolder(string folder)
		{
			Application.dataPath = folder;
			PlayerPrefs.Open(Path.Combine(folder, "playerprefs.txt"));
		}

		public static void Reset()
		{
			foreach (GameObject go in roots.ToList()) foreach (GameObject g in Tree(go)) MarkDestroyed(g);
			roots.Clear(); destroyQueue.Clear(); invokes.Clear(); routines.Clear();
			scenes.Clear(); prefabs.Clear(); log.Clear();
			pendingLoad = null; frameCount = 0; Time.now = 0;
			Application.loadedLevelName = ""; Application.dataPath = ".";
			Application.systemLanguage = SystemLanguage.English;
			PlayerPrefs.Open(null);
			Random.Seed(Environment.TickCount);
			Input.Clear();
			Screen.width = 640; Screen.height = 1136; iPhoneSettings.model = "iPhone";
			AudioListener.volume = 1f;
			Novel.StatusManager.variable.values.Clear();
		}

		public static void LoadScene(string name) { pendingLoad = null; Load(name); }

		public static void Frame(int count = 1)
		{
			for (int i = 0; i < count; i++) OneFrame();
		}

		public static void Wait(float seconds) { Frame((int)Math.Ceiling(seconds / frameTime - 0.001)); }

		public static GameObject Tap(string name)
		{
			GameObject go = Target(name);
			if (go != null) { Send(go, "OnPress", true, true, false); Send(go, "OnPress", false, true, false); Send(go, "OnClick", null, false, false); }
			return go;
		}
		public static void Press(string name) { GameObject go = Target(name); if (go != null) Send(go, "OnPress", true, true, false); }
		public static void Release(string name) { GameObject go = Target(name); if (go != null) Send(go, "OnPress", false, true, false); }
		public static void Drag(string name, float x)
		{
			GameObject go = Target(name);
			if (go == null) return;
			Input.mousePosition = new Vector3(x, Input.mousePosition.y, 0);
			Send(go, "OnDrag", null, false, false);
		}
		public static void Click(float x, float y) { Input.mousePosition = new Vector3(x, y, 0); Input.mouseNext = true; }
		public static void Key(KeyCode key) { Input.keysNext.Add(key); }
		public static void Pause(bool paused)
		{
			foreach (GameObject go in All().ToList()) Send(go, "OnApplicationPause", paused, true, false);
		}

		static GameObject Target(string name)
		{
			StartNew();
			GameObject go = GameObject.Find(name);
			if (go == null) Debug.LogError("no active object " + name);
			return go;
		}

		internal static IEnumerable<GameObject> Tree(GameObject go)
		{
			yield return go;
			foreach (Transform child in go.transform.children.ToList()) foreach (GameObject g in Tree(child.gameObject)) yield return g;
		}

		internal static IEnumerable<GameObject> All() { return roots.ToList().SelectMany(Tree); }

		static void OneFrame()
		{
			frameCount++;
			// Time moves by a fixed frameTime each frame, however long the frame really took,
			// unlike Unity's clock.
			Time.now += frameTime;
			Input.NextFrame();
			List<Behaviour> live = Live();
			StartNew();
			// FixedUpdate runs exactly once a frame, where Unity runs it zero or more times a
			// frame at its own fixed time step.
			Each(live, "FixedUpdate");
			Each(live, "Update");
			foreach (Pending p in invokes.ToList())
			{
				if (Time.now < p.due - 0.0001) continue;
				invokes.Remove(p);
				if (p.target != null) Call(p.target, p.method);
			}
			foreach (Coroutine c in routines.ToList())
			{
				if (!(c.waitFor is WaitForEndOfFrame) && frameCount >= c.resumeFrame && Time.now >= c.resumeAt - 0.0001) Advance(c);
			}
			foreach (Animation a in All().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Animation>()).ToList()) a.Advance(frameTime);
			Each(live, "LateUpdate");
			Each(live, "OnGUI");
			foreach (Coroutine c in routines.ToList()) if (c.waitFor is WaitForEndOfFrame) Advance(c);
			foreach (Object o in destroyQueue.ToList()) DestroyNow(o);
			destroyQueue.Clear();
			if (pendingLoad != null) { string name = pendingLoad; pendingLoad = null; Load(name); }
		}

		static List<Behaviour> Live() { return All().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Behaviour>()).Where(b => b.awoken).ToList(); }
		/// <summary>Starts the scripts made or shown since the last frame, as the engine does before a frame's input and updates.</summary>
		static void StartNew() { foreach (Behaviour b in Live().Where(b => !b.started)) { if (Alive(b)) { b.started = true; Call(b, "Start"); } } }
		static bool Alive(Behaviour b) { return b != null && b.enabled && b.gameObject.activeInHierarchy; }
		static void Each(List<Behaviour> live, string method)
		{
			foreach (Behaviour b in live) if (b.started && Alive(b)) Call(b, method);
		}

		static void Load(string name)
		{
			if (!scenes.ContainsKey(name)) { Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings."); return; }
			foreach (GameObject go in roots.ToList()) if (!go.keep) DestroyNow(go);
			Application.loadedLevelName = name;
			building = true;
			try { scenes[name](); } finally { building = false; }
			foreach (GameObject go in roots.ToList()) WakeTree(go);
		}

		internal static void ActivationChanged(GameObject go, bool nowActive)
		{
			if (building || go.asset) return;
			if (nowActive) { WakeTree(go); return; }
			foreach (GameObject g in ActiveSubtree(go))
			{
				routines.RemoveAll(c => c.owner.gameObject == g);
				foreach (Behaviour b in g.components.OfType<Behaviour>().ToList()) if (b.awoken && b.enabled) Call(b, "OnDisable");
			}
		}

		static IEnumerable<GameObject> ActiveSubtree(GameObject go)
		{
			yield return go;
			foreach (Transform child in go.transform.children.ToList())
				if (child.gameObject.activeSelf) foreach (GameObject g in ActiveSubtree(child.gameObject)) yield return g;
		}

		static void WakeTree(GameObject go)
		{
			if (!go.activeInHierarchy) return;
			foreach (Component c in go.components.ToList())
			{
				if (!c.awoken) Wake(c);
				else if (c is Behaviour b && b.enabled) Call(b, "OnEnable");
			}
			foreach (Transform child in go.transform.children.ToList()) WakeTree(child.gameObject);
		}

		internal static void Wake(Component c)
		{
			c.awoken = true;
			// Unity's serializer never leaves a script's public array null: an unset one is empty.
			if (c is MonoBehaviour) foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
				if (f.FieldType.IsArray && f.GetValue(c) == null) f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
			Call(c, "Awake");
			if (c is Behaviour b && b.enabled && c.gameObject.activeInHierarchy) Call(b, "OnEnable");
		}

		/// <summary>
		/// Unlike Unity, no script ever gets OnDestroy here, whether it goes by Destroy, a scene
		/// load or Reset.
		/// </summary>
		static void DestroyNow(Object o)
		{
			if (o.destroyed) return;
			if (o is Component c)
			{
				if (c is Behaviour b && b.awoken && b.enabled && c.gameObject.activeInHierarchy) Call(b, "OnDisable");
				c.gameObject.components.Remove(c);
				c.destroyed = true;
				return;
			}
			GameObject go = (GameObject)o;
			if (go.activeInHierarchy) ActivationChanged(go, false);
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
			roots.Remove(go);
			foreach (GameObject g in Tree(go).ToList()) MarkDestroyed(g);
		}

		static void MarkDestroyed(GameObject g)
		{
			g.destroyed = true;
			foreach (Component c in g.components) c.destroyed = true;
			routines.RemoveAll(r => r.owner.gameObject == g);
		}

		internal static object Call(Component target, string method, object arg = null, bool hasArg = false)
		{
			MethodInfo m = hasArg ? Find(target.GetType(), method, 1) : null;
			if (m != null && arg != null && !m.GetParameters()[0].ParameterType.IsInstanceOfType(arg)) m = null;
			if (m == null) m = Find(target.GetType(), method, 0);
			if (m == null) return null;
			object result;
			// As in the engine, a script's error is logged and the rest of the frame goes on.
			try { result = m.Invoke(target, m.GetParameters().Length == 1 ? new[] { arg } : null); }
			catch (TargetInvocationException e) { LogError(target, e.InnerException); return null; }
			if (method == "Start" && result is IEnumerator routine) StartRoutine((MonoBehaviour)target, routine);
			return result;
		}

		static void LogError(Component target, Exception e) { Debug.LogError(target.GetType().Name + ": " + e.GetType().Name + ": " + e.Message); }

		static MethodInfo Find(Type type, string method, int parameters)
		{
			if (methods.TryGetValue((type, method, parameters), out MethodInfo found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
			{
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == method && m.GetParameters().Length == parameters);
			}
			methods[(type, method, parameters)] = found;
			return found;
		}

		internal static void Send(GameObject go, string method, object arg, bool hasArg, bool requireReceiver)
		{
			bool received = false;
			foreach (Component c in go.components.ToList())
			{
				if (c.destroyed || (Find(c.GetType(), method, 0) == null && Find(c.GetType(), method, 1) == null)) continue;
				received = true;
				Call(c, method, arg, hasArg);
			}
			if (!received && requireReceiver) Debug.LogError("SendMessage " + method + " has no receiver! (" + go.name + ")");
		}

		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine };
			routines.Add(c);
			Advance(c);
			return c;
		}

		static void Advance(Coroutine c)
		{
			bool more = false;
			// A routine whose owner is inactive just ends, where Unity logs an error when a
			// coroutine is started on an inactive object.
			if (c.owner != null && c.owner.gameObject.activeInHierarchy)
			{
				try { more = c.routine.MoveNext(); }
				catch (Exception e) { LogError(c.owner, e); }
			}
			if (!more) { routines.Remove(c); c.done = true; return; }
			c.waitFor = c.routine.Current;
			c.resumeFrame = frameCount + 1;
			// A yielded Coroutine, AsyncOperation or WWW resumes on the next frame, as null does,
			// where Unity waits until it is done.
			c.resumeAt = c.waitFor is WaitForSeconds w ? Time.now + w.seconds : 0;
		}

		internal static GameObject Clone(GameObject source)
		{
			Dictionary<object, object> map = new Dictionary<object, object>();
			bool wasBuilding = building;
			building = true;
			GameObject copy = CloneNode(source, null, map);
			foreach (KeyValuePair<object, object> pair in map.ToList())
			{
				if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
			}
			building = wasBuilding;
			copy.name = source.name + "(Clone)";
			if (!building) WakeTree(copy);
			return copy;
		}

		static GameObject CloneNode(GameObject source, Transform parent, Dictionary<object, object> map)
		{
			GameObject copy = new GameObject(source.name);
			copy.activeSelfValue = source.activeSelfValue;
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localEulerAngles = source.transform.localEulerAngles;
			copy.transform.localScale = source.transform.localScale;
			if (parent != null) copy.transform.SetParent(parent);
			foreach (Component c in source.components.Where(c => !(c is Transform)))
			{
				Component made = (Component)Activator.CreateInstance(c.GetType(), true);
				copy.Attach(made);
				map[c] = made;
			}
			foreach (Transform child in source.transform.children.ToList()) CloneNode(child.gameObject, copy.transform, map);
			return copy;
		}

		/// <summary>
		/// Every field is copied, private and non-serialized ones too, where Unity's Instantiate
		/// copies only serialized fields and leaves the rest at their initial values.
		/// </summary>
		static void CopyFields(Component from, Component to, Dictionary<object, object> map)
		{
			if (from is Behaviour fb) typeof(Behaviour).GetField("enabledValue", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(to, fb.enabled);
			for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					f.SetValue(to, Remap(f.GetValue(from), map));
				}
			}
		}

		static object Remap(object value, Dictionary<object, object> map)
		{
			if (value is Object o && map.TryGetValue(o, out object mapped)) return mapped;
			if (value is Array array && !(value is string))
			{
				Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
				for (int i = 0; i < array.Length; i++) copy.SetValue(Remap(array.GetValue(i), map), i);
				return copy;
			}
			if (value is IList list && value.GetType().IsGenericType)
			{
				IList copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list) copy.Add(Remap(item, map));
				return copy;
			}
			// Any other reference, such as a dictionary or a plain class, is shared with the
			// source, where Unity deep-copies serializable classes.
			return value;
		}
	}
}
