using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Base of the job tests: a new start of the game from its own data folder, driven through the
/// host's scene loading and input lines.
/// </summary>
public class JobTestBase : TestBase
{
	protected Host host;
	protected string dataPath;

	/// <summary>The static fields of the game and its plug-ins as the first test's process found them.</summary>
	static Dictionary<FieldInfo, object> processStart;

	[SetUp]
	public override void SetUp()
	{
		base.SetUp();
		dataPath = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
		Environment.SetEnvironmentVariable("GAME_DATA_PATH", dataPath);
	}

	[TearDown]
	public override void TearDown()
	{
		if (host != null && !host.quit) host.Quit();
		// The store sells nothing again.
		GoogleIAB.TestAnswerPaid();
		base.TearDown();
		if (Directory.Exists(dataPath)) Directory.Delete(dataPath, true);
	}

	/// <summary>A new start is a new process of the game: the static fields of the game and its plug-ins
	/// get back their first values; not the engine's, nor those of the stores and the receipt server,
	/// which are outside the game's process.</summary>
	static void NewProcess()
	{
		bool first = processStart == null;
		if (first) processStart = new Dictionary<FieldInfo, object>();
		foreach (Type type in typeof(ScreenModel).Assembly.GetTypes())
			if (!type.ContainsGenericParameters && (type.Namespace == null || !type.Namespace.StartsWith("UnityEngine")) && type != typeof(ReceiptValidationServer) && type != typeof(GoogleIAB) && type != typeof(AmazonIAP))
				foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsLiteral && !f.IsInitOnly) {
						if (first) processStart[f] = Copy(f.GetValue(null));
						else f.SetValue(null, Copy(processStart[f]));
					}
	}

	static object Copy(object value)
	{
		return value is ICollection && !(value is Array) ? Activator.CreateInstance(value.GetType(), value) : value;
	}

	/// <summary>The scene's instance of T, from its context's container.</summary>
	protected static T Get<T>()
	{
		Probe probe = new GameObject("Probe").AddComponent<Probe>();
		probe.Inject();
		UnityEngine.Object.Destroy(probe.gameObject);
		return probe.container.Build<T>();
	}

	class Probe : MonoBehaviour
	{
		[IoC.Inject] public IoC.IContainer container { get; set; }
	}

	/// <summary>Runs act and gives what the game logged meanwhile (still shown when the test fails).</summary>
	protected static string Logged(Action act)
	{
		TextWriter output = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try { act(); } finally { Console.SetOut(output); output.Write(log); }
		return log.ToString();
	}

	protected string Logged(params string[] lines) { return Logged(() => Run(lines)); }

	/// <summary>The player's stored values, as the game reads them.</summary>
	protected static IStoreDataService store { get { return new EncryptedPlayerPrefs(); } }

	/// <summary>Stores a value before the game starts, as an earlier run would have left it.</summary>
	protected void Seed(string key, int value)
	{
		store.SetInt(key, value);
		store.Save();
	}

	/// <summary>Starts the game (the splash scene) and runs the lines; each must be one the host knows.</summary>
	protected void Start(params string[] lines)
	{
		// The last process ends (its objects go) before the new one starts.
		UnityEngine.EngineLoop.Reset();
		NewProcess();
		host = new Host(dataPath);
		Run(lines);
	}

	protected void Run(params string[] lines)
	{
		foreach (string line in lines) Assert.IsTrue(host.Run(line));
	}
}
