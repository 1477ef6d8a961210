using System.Collections.Generic;

/// <summary>
/// The test framework's assertions. Async runs its body when the message is broadcast; the runner
/// fails a [TestAsync] test whose messages never came.
/// </summary>
public static class Assert
{
	internal static readonly List<string> awaited = new List<string>();

	public static void IsTrue(bool condition)
	{
		if (!condition) throw new AssertFailedException("expected true");
	}

	public static void IsNotNull(object value)
	{
		if (value == null || (value is UnityEngine.Object && (UnityEngine.Object)value == null)) throw new AssertFailedException("expected not null");
	}

	public static void Async(string message, Callback body)
	{
		awaited.Add(message);
		Messenger.AddListener(message, delegate() {
			awaited.Remove(message);
			body();
		});
	}
}
