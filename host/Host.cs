using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Plays Unity's part: loads the first scene, runs frames at a fixed step, follows
/// Application.LoadLevel from scene to scene, and turns typed lines into what a player does.
/// </summary>
public class Host
{
	public const float Step = 1f / 60f;

	/// <summary>The scene loaded now.</summary>
	public string scene { get; private set; }
	public bool quit { get; private set; }
	readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();

	/// <summary>The components, not art, that the prefabs of the code's folders hold.</summary>
	static Host()
	{
		Resources.contents["Prefabs/Audio/"] = new[] { typeof(AudioSource) };
		Resources.contents["Prefabs/UI/TouchCursor"] = new[] { typeof(ParticleSystem) };
		Resources.contents["Prefabs/PlayerCharacters/"] = new[] { typeof(Animation) };
		// The first run's tutorial places one-hit enemies to touch; a run's other actors come with its areas.
		Resources.contents["Prefabs/Actors/Enemies/EnemyStatic"] = new[] { typeof(BoxCollider), typeof(EnemyStatic) };
		// CreateGroundTemplatesCommand combines each template's meshes.
		Resources.contents["Prefabs/GroundTemplates/"] = new[] { typeof(CombineChildrenExtended) };
	}

	/// <summary>A new start of the application, with its data in dataPath (GAME_DATA_PATH when null).</summary>
	public Host(string dataPath = null)
	{
		if (dataPath != null) Environment.SetEnvironmentVariable("GAME_DATA_PATH", dataPath);
		EngineLoop.Reset();
		Messenger.Cleanup();
		Time.timeScale = 1f;
		Load(SceneScripts.First);
	}

	/// <summary>Unloads the scene, but what is kept with DontDestroyOnLoad, and creates the new one's scripts.</summary>
	public void Load(string name)
	{
		Debug.Log("== scene " + name);
		EngineLoop.UnloadScene();
		scene = name;
		scripts.Clear();
		Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
		List<KeyValuePair<GameObject, bool>> roots = new List<KeyValuePair<GameObject, bool>>();
		foreach (ScriptSpec spec in SceneScripts.all[name]) {
			GameObject go = new GameObject(spec.name ?? spec.type.Name);
			go.SetActive(false);
			if (spec.parent != null) go.transform.parent = objects[spec.parent].transform;
			objects[go.name] = go;
			Component script = go.AddComponent(spec.type);
			if (script is Camera) go.tag = "MainCamera";
			if (script is MonoBehaviour) {
				Fill(script);
				if (spec.setUp != null) spec.setUp((MonoBehaviour)script);
				scripts.Add((MonoBehaviour)script);
			}
			roots.Add(new KeyValuePair<GameObject, bool>(go, spec.active));
		}
		ScreenMediator mediator = Find<ScreenMediator>(null);
		foreach (ScriptSpec spec in SceneScripts.all[name])
			if (spec.screen != null) typeof(ScreenMediator).GetField(spec.screen).SetValue(mediator, objects[spec.name ?? spec.type.Name]);
		foreach (KeyValuePair<GameObject, bool> root in roots) root.Key.SetActive(root.Value);
	}

	/// <summary>Gives the references that Unity's editor would have set a blank placeholder: a GameObject
	/// a blank child, a component a child holding it, an asset a new one.</summary>
	static void Fill(Component script)
	{
		for (Type t = script.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)) {
				Type type = f.FieldType;
				if (f.IsInitOnly || f.IsNotSerialized || f.GetValue(script) != null || !typeof(UnityEngine.Object).IsAssignableFrom(type)) continue;
				object value;
				if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type)) {
					GameObject child = new GameObject(f.Name);
					child.transform.parent = script.transform;
					value = type == typeof(GameObject) ? (object)child : type == typeof(Transform) ? child.transform : child.AddComponent(type);
				} else {
					value = Activator.CreateInstance(type);
				}
				f.SetValue(script, value);
			}
	}

	/// <summary>The live script of the scene of type T (the one whose object's name ends in " key",
	/// when a key is given).</summary>
	public T Find<T>(string key) where T : MonoBehaviour { return (T)Find(typeof(T).Name, key); }

	MonoBehaviour Find(string typeName, string key)
	{
		foreach (MonoBehaviour script in scripts)
			if (script != null && script.GetType().Name == typeName && (key == null || script.name.EndsWith(" " + key))) return script;
		return null;
	}

	/// <summary>One frame; then the scene Application.LoadLevel asked for, and the quit Application.Quit asked for.</summary>
	public void Frame()
	{
		EngineLoop.Frame(Step);
		if (EngineLoop.requestedLevel != null) {
			string next = EngineLoop.requestedLevel;
			EngineLoop.requestedLevel = null;
			Load(next);
		}
		if (EngineLoop.quitRequested && !quit) Quit();
	}

	public void Wait(float seconds)
	{
		for (int i = 0; i < Math.Round(seconds / Step) && !quit; i++) Frame();
	}

	public void Quit()
	{
		EngineLoop.SendToAll("OnApplicationQuit", null);
		quit = true;
	}

	/// <summary>Runs one input line; false for a line it does not know.</summary>
	public bool Run(string line)
	{
		string[] words = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words[0].StartsWith("#")) return true;
		string argument = words.Length > 1 ? words[1].Trim() : "";
		switch (words[0]) {
			case "click": return Click(argument);
			case "back": Input.PressKey(KeyCode.Escape); Frame(); return true;
			case "answer": EtceteraAndroid.answerAlert(argument); Frame(); return true;
			case "pause": EngineLoop.SendToAll("OnApplicationPause", true); Frame(); return true;
			case "resume": EngineLoop.SendToAll("OnApplicationPause", false); Frame(); return true;
			case "wait": Wait(float.Parse(argument, System.Globalization.CultureInfo.InvariantCulture)); return true;
			case "quit": Quit(); return true;
		}
		Debug.Log("Host: unknown line " + line);
		return false;
	}

	/// <summary>click Type.field or Type[key].field (or Type.field/child): an NGUI click on that object of the scene.</summary>
	bool Click(string target)
	{
		int dot = target.LastIndexOf('.');
		string typeName = dot < 0 ? target : target.Substring(0, dot), key = null;
		int bracket = typeName.IndexOf('[');
		if (bracket >= 0) {
			key = typeName.Substring(bracket + 1).TrimEnd(']');
			typeName = typeName.Substring(0, bracket);
		}
		MonoBehaviour script = Find(typeName, key);
		string[] path = target.Substring(dot + 1).Split('/');
		object field = script == null || dot < 0 ? null : script.GetType().GetField(path[0])?.GetValue(script);
		GameObject go = field is Component ? ((Component)field).gameObject : field as GameObject;
		// Type.field/child: an object the code made at run time under that object (a carousel cell).
		for (int i = 1; i < path.Length && go != null; i++) go = go.transform.Find(path[i]) == null ? null : go.transform.Find(path[i]).gameObject;
		bool delivered = UICamera.Click(go);
		Debug.Log("Host: click " + target + (delivered ? "" : " (no such active object)"));
		Frame();
		return delivered;
	}

	public static int Main(string[] args)
	{
		string dataPath = null;
		for (int i = 0; i + 1 < args.Length; i++)
			if (args[i] == "--data") dataPath = args[i + 1];
		Host host = new Host(dataPath);
		string line;
		while (!host.quit && (line = Console.ReadLine()) != null) host.Run(line);
		if (!host.quit) host.Quit();
		return 0;
	}
}
