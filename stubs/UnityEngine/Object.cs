// Stand-in for the engine's object model: Object, GameObject, Component, Behaviour, MonoBehaviour, Transform.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string nameValue;
		internal bool destroyed;

		/// <summary>A component's name is its object's.</summary>
		public string name
		{
			get { Component c = this as Component; return c != null && c.gameObject != null ? c.gameObject.name : nameValue; }
			set { Component c = this as Component; if (c != null && c.gameObject != null) c.gameObject.name = value; else nameValue = value; }
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		/// <summary>
		/// A plain reference test: a destroyed object is not Equals(null) here, though it is in
		/// Unity.
		/// </summary>
		public override bool Equals(object other) { return ReferenceEquals(this, other); }
		public override int GetHashCode() { return base.GetHashCode(); }
		/// <summary>
		/// Gives the bare name, where Unity adds the type in brackets.
		/// </summary>
		public override string ToString() { return name; }

		public static Object Instantiate(Object original)
		{
			if (original is GameObject go) return Engine.Clone(go);
			if (original is Component c) return Engine.Clone(c.gameObject).GetComponent(c.GetType());
			// Any other object, such as a Material, comes back as itself, where Unity would copy
			// it.
			return original;
		}

		public static void Destroy(Object obj) { if (obj != null) Engine.destroyQueue.Add(obj); }

		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.keep = true;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfValue = true;
		internal bool keep;
		internal bool asset;
		public Transform transform { get; private set; }

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Engine.roots.Add(this);
		}

		internal void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
		}

		public bool activeSelf { get { return activeSelfValue; } }
		public bool activeInHierarchy
		{
			get { return activeSelfValue && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (value == activeSelfValue) return;
			bool before = activeInHierarchy;
			activeSelfValue = value;
			if (before != activeInHierarchy) Engine.ActivationChanged(this, !before);
		}

		public Animation animation { get { return GetComponent<Animation>(); } }

		public T GetComponent<T>() where T : class { return components.FirstOrDefault(c => c is T) as T; }
		public Component GetComponent(Type type) { return components.FirstOrDefault(c => type.IsInstanceOfType(c)); }
		public Component GetComponent(string typeName) { return components.FirstOrDefault(c => c.GetType().Name == typeName); }

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			Attach(c);
			if (!Engine.building && !asset && activeInHierarchy) Engine.Wake(c);
			return c;
		}

		public void SendMessage(string methodName) { Engine.Send(this, methodName, null, false, true); }
		public void SendMessage(string methodName, object value) { Engine.Send(this, methodName, value, true, true); }

		public static GameObject Find(string name)
		{
			string[] path = name.Trim('/').Split('/');
			IEnumerable<GameObject> found = name.StartsWith("/")
				? Engine.roots.Where(r => r.name == path[0] && r.activeInHierarchy)
				: Engine.All().Where(g => g.name == path[0] && g.activeInHierarchy);
			foreach (GameObject start in found.ToList())
			{
				GameObject at = start;
				for (int i = 1; i < path.Length && at != null; i++)
				{
					at = at.transform.children.Select(t => t.gameObject).FirstOrDefault(g => g.name == path[i] && g.activeInHierarchy);
				}
				if (at != null) return at;
			}
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Animation animation { get { return gameObject.GetComponent<Animation>(); } }
		internal bool awoken;
		internal bool started;

		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		public Component GetComponent(string typeName) { return gameObject.GetComponent(typeName); }
		public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { gameObject.SendMessage(methodName, value); }
	}

	public class Behaviour : Component
	{
		bool enabledValue = true;
		public bool enabled
		{
			get { return enabledValue; }
			set
			{
				if (value == enabledValue) return;
				enabledValue = value;
				if (awoken && gameObject.activeInHierarchy) Engine.Call(this, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add(new Engine.Pending { target = this, method = methodName, due = Time.time + time });
		}

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartRoutine(this, routine); }
		public Coroutine StartCoroutine(string methodName)
		{
			return Engine.StartRoutine(this, (IEnumerator)Engine.Call(this, methodName));
		}

		public static void print(object message) { Debug.Log(message); }
	}

	public class Coroutine
	{
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		internal object waitFor;
		internal double resumeAt;
		internal int resumeFrame;
		internal bool done;
	}

	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentValue;
		public Vector3 localPosition;
		public Vector3 localEulerAngles;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent
		{
			get { return parentValue; }
			set { SetParent(value); }
		}

		/// <summary>
		/// Local position, angles and scale stay as they are, so the world placement moves with the
		/// new parent, where Unity's parent setter and SetParent keep the world placement by
		/// default.
		/// </summary>
		public void SetParent(Transform newParent)
		{
			bool before = gameObject.activeInHierarchy;
			if (parentValue != null) parentValue.children.Remove(this);
			else Engine.roots.Remove(gameObject);
			parentValue = newParent;
			if (newParent != null) newParent.children.Add(this);
			else if (!gameObject.asset) Engine.roots.Add(gameObject);
			if (before != gameObject.activeInHierarchy) Engine.ActivationChanged(gameObject, !before);
		}

		public Transform root { get { return parentValue == null ? this : parentValue.root; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		public Vector3 eulerAngles
		{
			// Adds Euler angles, which matches Unity's rotation composition only for turns about a
			// single axis.
			get { return parentValue == null ? localEulerAngles : parentValue.eulerAngles + localEulerAngles; }
			set { localEulerAngles = parentValue == null ? value : value - parentValue.eulerAngles; }
		}
		/// <summary>
		/// Adds to the local angles, where Unity composes a quaternion rotation about the local
		/// axes.
		/// </summary>
		public void Rotate(float x, float y, float z) { localEulerAngles = localEulerAngles + new Vector3(x, y, z); }
		public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
	}
}
