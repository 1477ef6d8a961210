using System;
using System.IO;

/// <summary>
/// Base of the job tests: a new start of the game from its own data folder, driven through the
/// host's scene loading and input lines.
/// </summary>
public class JobTestBase : TestBase
{
	protected Host host;
	protected string dataPath;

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
		base.TearDown();
		if (Directory.Exists(dataPath)) Directory.Delete(dataPath, true);
	}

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
		host = new Host(dataPath);
		Run(lines);
	}

	protected void Run(params string[] lines)
	{
		foreach (string line in lines) Assert.IsTrue(host.Run(line));
	}
}
