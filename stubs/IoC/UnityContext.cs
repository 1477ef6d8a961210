// Stand-in for the IoC library's scene context: a MonoBehaviour that builds its context root when the
// scene starts, and whose container injects the scene's objects (MonoInjection).
using System.Collections.Generic;
using UnityEngine;

public class UnityContext : MonoBehaviour
{
	internal static readonly List<UnityContext> contexts = new List<UnityContext>();
	internal IoC.IContainer container;
}

public class UnityContext<T> : UnityContext where T : class, IContextRoot, new()
{
	protected virtual void Awake()
	{
		contexts.Add(this);
		container = new T().container;
	}
}

/// <summary>Injects a scene object from the container of the context in its scene.</summary>
public static class MonoInjection
{
	public static void Inject(this MonoBehaviour script)
	{
		UnityContext found = null;
		foreach (UnityContext context in UnityContext.contexts.ToArray())
			if (context == null) UnityContext.contexts.Remove(context);
			else found = context;
		if (found != null && found.container != null) found.container.Inject(script);
	}
}
