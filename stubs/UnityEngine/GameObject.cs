// Stand-in for UnityEngine.GameObject: components, active state and the lifecycle calls Unity
// makes when components are added and objects are (de)activated.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfValue = true;
		/// <summary>A prefab or loaded resource: not in the scene, gets no lifecycle calls.</summary>
		internal bool isAsset;
		internal bool keepOnLoad;
		internal int scene;
		readonly Transform transformValue;

		public int layer;
		public string tag = "Untagged";

		public GameObject() : this("New Game Object") { }

		public GameObject(string name) : this(name, false) { }

		internal GameObject(string name, bool asset)
		{
			this.name = name;
			isAsset = asset;
			scene = EngineLoop.sceneId;
			transformValue = new Transform();
			transformValue.go = this;
			components.Add(transformValue);
			if (!asset) EngineLoop.objects.Add(this);
		}

		public Transform transform { get { return transformValue; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return activeSelfValue; } }
		public bool activeInHierarchy
		{
			get
			{
				if (isAsset || destroyed) return false;
				for (Transform t = transformValue; t != null; t = t.parent)
					if (!t.gameObject.activeSelfValue) return false;
				return true;
			}
		}

		public void SetActive(bool value)
		{
			if (activeSelfValue == value) return;
			EngineLoop.ChangeActivation(this, () => activeSelfValue = value);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			EngineLoop.Deserialize(c);
			c.go = this;
			components.Add(c);
			if (activeInHierarchy) EngineLoop.Activate(c);
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T && !c.destroyed) return (T)(object)c;
			return default(T);
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c) && !c.destroyed) return c;
			return null;
		}

		/// <summary>
		/// Searches this object and its children even when they are inactive, unlike Unity, whose
		/// GetComponentInChildren without includeInactive skips inactive objects.
		/// </summary>
		public T GetComponentInChildren<T>()
		{
			T found = GetComponent<T>();
			if (found != null) return found;
			foreach (Transform child in transformValue) {
				found = child.gameObject.GetComponentInChildren<T>();
				if (found != null) return found;
			}
			return default(T);
		}

		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> list = new List<T>();
			CollectComponents(list, includeInactive);
			return list.ToArray();
		}

		void CollectComponents<T>(List<T> list, bool includeInactive)
		{
			if (!includeInactive && !activeInHierarchy && !isAsset) return;
			foreach (Component c in components)
				if (c is T && !c.destroyed) list.Add((T)(object)c);
			foreach (Transform child in transformValue) child.gameObject.CollectComponents(list, includeInactive);
		}

		/// <summary>
		/// Matches the whole name only, unlike Unity's GameObject.Find, which treats a name
		/// containing '/' as a path through the hierarchy.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in EngineLoop.objects.ToArray())
				if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
	}
}
