// The engine's own loop, which Unity runs and this stand-in exposes to the host: the frame (Start,
// Update, coroutines, LateUpdate, end of frame, destruction), the lifecycle calls, scene
// unloading and the application messages. An exception in a script's message is logged and the
// frame goes on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineLoop
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<MonoBehaviour> startQueue = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal static int sceneId;
		/// <summary>Counts the application's starts (Reset), so that stored values are read anew.</summary>
		internal static int starts;

		/// <summary>The scene that Application.LoadLevel asked for, taken by the host.</summary>
		public static string requestedLevel;
		public static bool quitRequested;

		/// <summary>Runs one frame of dt seconds of real time.</summary>
		public static void Frame(float dt)
		{
			Time.Advance(dt);
			// Scripts enabled by a Start get theirs in the same pass, before any Update.
			while (startQueue.Count > 0) {
				MonoBehaviour mb = startQueue[0];
				startQueue.RemoveAt(0);
				mb.startScheduled = false;
				if (mb.started || mb.destroyed || !mb.enabledValue || !mb.go.activeInHierarchy) continue;
				mb.started = true;
				Send(mb, "Start", null);
			}
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (Running(mb)) Send(mb, "Update", null);
			RunCoroutines(false);
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (Running(mb)) Send(mb, "LateUpdate", null);
			RunCoroutines(true);
			foreach (KeyValuePair<Object, float> entry in destroyQueue.ToArray())
				if (entry.Value <= Time.time) { destroyQueue.Remove(entry); DestroyNow(entry.Key); }
			Input.EndFrame();
		}

		static bool Running(MonoBehaviour mb) { return mb.started && !mb.destroyed && mb.enabledValue && mb.go.activeInHierarchy; }

		/// <summary>Destroys every object of the scene but those kept with DontDestroyOnLoad.</summary>
		public static void UnloadScene()
		{
			DestroyNow(objects.FindAll(go => go.transform.parent == null && !go.keepOnLoad));
			sceneId++;
		}

		/// <summary>Destroys everything, kept objects too, and clears the loop (between tests).</summary>
		public static void Reset()
		{
			DestroyNow(objects.FindAll(go => go.transform.parent == null));
			startQueue.Clear(); coroutines.Clear(); destroyQueue.Clear();
			Resources.Clear();
			requestedLevel = null;
			quitRequested = false;
			sceneId++;
			starts++;
		}

		/// <summary>Sends a message such as OnApplicationPause(true) to every active script.</summary>
		public static void SendToAll(string message, object argument)
		{
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (!mb.destroyed && mb.go.activeInHierarchy) Send(mb, message, argument);
		}

		internal static void Activate(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null) return;
			if (!mb.awoken) {
				mb.awoken = true;
				behaviours.Add(mb);
				Send(mb, "Awake", null);
			}
			if (mb.destroyed || !mb.go.activeInHierarchy || !mb.enabledValue) return;
			Send(mb, "OnEnable", null);
			ScheduleStart(mb);
		}

		static void Deactivate(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null) return;
			foreach (Coroutine co in coroutines)
				if (co.owner == mb) co.done = true;
			if (mb.awoken && mb.enabledValue) Send(mb, "OnDisable", null);
		}

		internal static void ScheduleStart(MonoBehaviour mb)
		{
			if (mb.started || mb.startScheduled) return;
			mb.startScheduled = true;
			startQueue.Add(mb);
		}

		static List<GameObject> Subtree(GameObject root)
		{
			List<GameObject> list = new List<GameObject> { root };
			for (int i = 0; i < list.Count; i++)
				foreach (Transform child in list[i].transform.children) list.Add(child.gameObject);
			return list;
		}

		/// <summary>Runs change (a SetActive or a new parent) and makes the lifecycle calls for
		/// every component whose active state in the hierarchy it changed.</summary>
		internal static void ChangeActivation(GameObject root, Action change)
		{
			List<KeyValuePair<Component, bool>> before = new List<KeyValuePair<Component, bool>>();
			foreach (GameObject go in Subtree(root))
				foreach (Component c in go.components) before.Add(new KeyValuePair<Component, bool>(c, go.activeInHierarchy));
			change();
			foreach (KeyValuePair<Component, bool> entry in before) {
				if (entry.Key.destroyed) continue;
				bool now = entry.Key.go.activeInHierarchy;
				if (now && !entry.Value) Activate(entry.Key);
				else if (!now && entry.Value) Deactivate(entry.Key);
			}
		}

		internal static void Destroy(Object obj, float t)
		{
			if (obj == null) return;
			destroyQueue.Add(new KeyValuePair<Object, float>(obj, t > 0f ? Time.time + t : float.MinValue));
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj == null) return;
			GameObject go = obj as GameObject;
			Component component = obj as Component;
			if (go != null) DestroyNow(new List<GameObject> { go });
			else if (component is Transform)
				Debug.LogError("Destroying the transform component is not permitted.");
			else if (component != null) {
				if (component.go.activeInHierarchy) Deactivate(component);
				if (component is MonoBehaviour && ((MonoBehaviour)component).awoken) Send((MonoBehaviour)component, "OnDestroy", null);
				component.destroyed = true;
				component.go.components.Remove(component);
				if (component is MonoBehaviour) behaviours.Remove((MonoBehaviour)component);
			} else {
				obj.destroyed = true;
			}
		}

		/// <summary>Destroys the objects with their children: every script is disabled first, then
		/// every one gets OnDestroy, and only then are they gone (as a scene unloads).</summary>
		static void DestroyNow(List<GameObject> roots)
		{
			List<GameObject> all = new List<GameObject>();
			foreach (GameObject root in roots) if (!root.destroyed) all.AddRange(Subtree(root));
			foreach (GameObject g in all)
				if (g.activeInHierarchy) foreach (Component c in g.components.ToArray()) Deactivate(c);
			foreach (GameObject g in all)
				foreach (Component c in g.components.ToArray())
					if (c is MonoBehaviour && ((MonoBehaviour)c).awoken) Send((MonoBehaviour)c, "OnDestroy", null);
			foreach (GameObject g in all) {
				foreach (Component c in g.components) { c.destroyed = true; if (c is MonoBehaviour) behaviours.Remove((MonoBehaviour)c); }
				g.destroyed = true;
				objects.Remove(g);
			}
			foreach (GameObject root in roots)
				if (root.transform.parentValue != null) root.transform.parentValue.children.Remove(root.transform);
		}

		/// <summary>Instantiate: clones a GameObject hierarchy with its components' field values;
		/// references inside the hierarchy point at the clones.</summary>
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original as GameObject ?? (original is Component ? ((Component)original).gameObject : null);
			if (source == null) {
				Object copy = (Object)Activator.CreateInstance(original.GetType());
				// The copy is shallow, so it shares arrays, lists and class instances with the
				// original, whereas Unity's Instantiate gives the copy its own serialized arrays,
				// lists and serializable class instances.
				foreach (FieldInfo f in Fields(original.GetType(), true)) f.SetValue(copy, f.GetValue(original));
				copy.name = original.name;
				return copy;
			}
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject clone = CloneTree(source, null, map);
			foreach (KeyValuePair<Object, Object> pair in map) {
				if (!(pair.Key is Component) || pair.Key is Transform) continue;
				// Values that are not Objects, arrays or generic lists are set by reference, so a
				// clone shares serializable class instances, and public dictionaries or other
				// fields Unity cannot serialize, with the original; Unity's Instantiate gives the
				// clone fresh serializable instances and leaves unserialized fields as the clone's
				// own constructor set them.
				foreach (FieldInfo f in Fields(pair.Key.GetType(), pair.Key.GetType().Namespace == "UnityEngine"))
					f.SetValue(pair.Value, Remap(f.GetValue(pair.Key), map));
			}
			clone.name = source.name + "(Clone)";
			if (position.HasValue) clone.transform.position = position.Value;
			if (rotation.HasValue) clone.transform.rotation = rotation.Value;
			ChangeActivation(clone, () => {
				foreach (GameObject g in Subtree(clone)) { g.isAsset = false; objects.Add(g); }
			});
			return map[original];
		}

		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(source.name, true);
			map[source] = copy;
			copy.activeSelfValue = source.activeSelfValue;
			copy.layer = source.layer;
			copy.tag = source.tag;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			map[source.transform] = copy.transform;
			if (parent != null) { copy.transform.parentValue = parent; parent.children.Add(copy.transform); }
			foreach (Component c in source.components) {
				if (c is Transform || c.destroyed) continue;
				Component cc = (Component)Activator.CreateInstance(c.GetType());
				cc.go = copy;
				if (c is Behaviour) ((Behaviour)cc).enabledValue = ((Behaviour)c).enabledValue;
				copy.components.Add(cc);
				map[c] = cc;
			}
			foreach (Transform child in source.transform.children) CloneTree(child.gameObject, copy.transform, map);
			return copy;
		}

		/// <summary>The fields Unity serializes: every field of an engine type; public and
		/// [SerializeField] fields of a script.</summary>
		static IEnumerable<FieldInfo> Fields(Type type, bool all)
		{
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsInitOnly && !f.IsNotSerialized && (all || f.IsPublic || f.IsDefined(typeof(SerializeField), false))) yield return f;
		}

		/// <summary>What Unity's serializer gives a new script: its serialized strings, arrays, lists and
		/// serializable classes are never null.</summary>
		internal static void Deserialize(Component c)
		{
			if (!(c is MonoBehaviour)) return;
			foreach (FieldInfo f in Fields(c.GetType(), false)) {
				Type type = f.FieldType;
				if (f.GetValue(c) != null || typeof(Object).IsAssignableFrom(type)) continue;
				if (type == typeof(string)) f.SetValue(c, "");
				else if (type.IsArray) f.SetValue(c, Array.CreateInstance(type.GetElementType(), 0));
				else if (type.IsClass && !type.IsAbstract && (type.IsSerializable || typeof(IList).IsAssignableFrom(type)) && type.GetConstructor(Type.EmptyTypes) != null)
					f.SetValue(c, Activator.CreateInstance(type));
			}
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			Object o = value as Object;
			if (!ReferenceEquals(o, null)) return map.ContainsKey(o) ? map[o] : value;
			if (value is Array) {
				Array source = (Array)value, copy = Array.CreateInstance(value.GetType().GetElementType(), source.Length);
				for (int i = 0; i < source.Length; i++) copy.SetValue(Remap(source.GetValue(i), map), i);
				return copy;
			}
			if (value is IList && value.GetType().IsGenericType) {
				IList copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in (IList)value) copy.Add(Remap(item, map));
				return copy;
			}
			return value;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine == null) return null;
			if (owner == null || !owner.go.activeInHierarchy) {
				Debug.LogError("Coroutine couldn't be started because the game object '" + (owner == null ? "" : owner.name) + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine(owner, routine);
			coroutines.Add(co);
			Step(co);
			return co;
		}

		static void Step(Coroutine co)
		{
			bool more;
			try {
				more = co.routine.MoveNext();
			} catch (Exception e) {
				Debug.LogException(e);
				more = false;
			}
			if (!more) { co.done = true; return; }
			object wait = co.routine.Current;
			if (wait is IEnumerator) wait = StartCoroutine(co.owner, (IEnumerator)wait);
			co.waitingOn = wait;
			co.resumeFrame = Time.frameCount + 1;
			if (wait is WaitForSeconds) co.resumeTime = Time.time + ((WaitForSeconds)wait).seconds;
		}

		static void RunCoroutines(bool endOfFrame)
		{
			foreach (Coroutine co in coroutines.ToArray()) {
				if (co.done) continue;
				if (co.owner == null || !co.owner.go.activeInHierarchy) { co.done = true; continue; }
				object wait = co.waitingOn;
				bool ready;
				if (wait is WaitForEndOfFrame) ready = endOfFrame;
				else if (endOfFrame) ready = false;
				else if (wait is Coroutine) ready = ((Coroutine)wait).done;
				else if (wait is WWW) ready = ((WWW)wait).isDone;
				else ready = Time.frameCount >= co.resumeFrame && (!(wait is WaitForSeconds) || Time.time >= co.resumeTime);
				if (ready) Step(co);
			}
			coroutines.RemoveAll(co => co.done);
		}

		/// <summary>A message as Unity sends it: a coroutine when the method returns one.</summary>
		static void Send(MonoBehaviour mb, string name, object argument)
		{
			IEnumerator routine = Call(mb, name, argument) as IEnumerator;
			// Any message whose method returns an IEnumerator becomes a coroutine, Awake, Update
			// and LateUpdate included, whereas Unity does not run those three as coroutines.
			if (routine != null) StartCoroutine(mb, routine);
		}

		/// <summary>Calls a script's method by name (public or not, inherited too); logs what it throws.</summary>
		internal static object Call(MonoBehaviour mb, string name, object argument = null)
		{
			MethodInfo method = Find(mb.GetType(), name, argument == null ? 0 : 1);
			if (method == null && argument != null) method = Find(mb.GetType(), name, 0);
			if (method == null) return null;
			try {
				return method.Invoke(mb, method.GetParameters().Length == 0 ? null : new object[] { argument });
			} catch (TargetInvocationException e) {
				Debug.LogException(e.InnerException);
				return null;
			}
		}

		static MethodInfo Find(Type type, string name, int parameters)
		{
			string key = type.FullName + ":" + name + ":" + parameters;
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && found == null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length == parameters && !m.IsGenericMethod) { found = m; break; }
			methods[key] = found;
			return found;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }
}
