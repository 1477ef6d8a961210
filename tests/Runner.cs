/*
 * Finds fixtures by reflection over this assembly in name order, runs each selected test on a
 * fresh instance, and returns 0 only when all of them passed. Command-line arguments filter by
 * substring of Fixture.Method; with none, every test runs. Console output is captured per test and
 * printed only on failure or when TEST_LOG is set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

/// <summary>
/// Runs every [TestFixture]: a new instance per test, its most-derived [SetUp], the [Test] or
/// [TestAsync] method, then [TearDown]; prints one line per test and the totals.
/// </summary>
public static class Runner
{
	public static int Main(string[] args)
	{
		List<TestItem> results = new List<TestItem>();
		foreach (Type fixture in typeof(Runner).Assembly.GetTypes().Where(t => t.IsDefined(typeof(TestFixtureAttribute), false)).OrderBy(t => t.Name))
			foreach (MethodInfo test in fixture.GetMethods().Where(m => m.IsDefined(typeof(TestAttribute), false) || m.IsDefined(typeof(TestAsyncAttribute), false)))
				if (args.Length == 0 || args.Any(a => (fixture.Name + "." + test.Name).Contains(a)))
					results.Add(Run(fixture, test));
		// Only results whose Success is true count as passed; anything else is reported as failed.
		int passed = results.Count(r => r.Success == true);
		Console.WriteLine(passed + " passed, " + (results.Count - passed) + " failed");
		return passed == results.Count ? 0 : 1;
	}

	static MethodInfo Marked(Type fixture, Type marker)
	{
		for (Type t = fixture; t != null; t = t.BaseType) {
			// Walking the base types with DeclaredOnly also finds private methods of base classes,
			// which a plain GetMethods call would skip.
			MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.IsDefined(marker, false));
			if (m != null) return m;
		}
		return null;
	}

	static TestItem Run(Type fixture, MethodInfo test)
	{
		TestItem item = new TestItem { Name = fixture.Name + "." + test.Name };
		// What the game logs during the test is shown only when the test fails.
		TextWriter console = Console.Out, log = new StringWriter();
		Console.SetOut(log);
		ExpectedException expected = (ExpectedException)test.GetCustomAttribute(typeof(ExpectedException));
		object instance = Activator.CreateInstance(fixture);
		// Cleared for each test, so broadcasts still awaited from an earlier test cannot fail this
		// one.
		Assert.awaited.Clear();
		try {
			Invoke(Marked(fixture, typeof(SetUpAttribute)), instance);
			try {
				Invoke(test, instance);
				// Reaching this line means the expected exception never came, which fails the
				// test; the catch below swallows only the expected type.
				if (expected != null) throw new AssertFailedException("expected " + expected.ExceptionType.Name);
				if (Assert.awaited.Count > 0) throw new AssertFailedException("never broadcast: " + string.Join(", ", Assert.awaited));
			} catch (Exception e) when (expected != null && expected.ExceptionType.IsInstanceOfType(e)) {
			} finally {
				// TearDown runs even when the test threw; an exception from TearDown replaces the
				// test's own.
				Invoke(Marked(fixture, typeof(TearDownAttribute)), instance);
			}
			item.Success = true;
		} catch (Exception e) {
			item.Success = false;
			item.Message = e.ToString();
		}
		Console.SetOut(console);
		if (item.Success != true || Environment.GetEnvironmentVariable("TEST_LOG") != null) Console.Write(log);
		Console.WriteLine((item.Success == true ? "PASS " : "FAIL ") + item.Name + (item.Message == null ? "" : "\n" + item.Message));
		return item;
	}

	static void Invoke(MethodInfo method, object instance)
	{
		if (method == null) return;
		try {
			method.Invoke(instance, null);
		} catch (TargetInvocationException e) {
			// Rethrows the inner exception with its original stack trace, so a failure shows the
			// assert instead of the reflection wrapper.
			System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
		}
	}
}
