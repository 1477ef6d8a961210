/*
 * Minimal test support: exceptions for failed and ended asynchronous assertions, a helper that
 * creates MonoBehaviours on tracked GameObjects, and empty marker attributes for fixtures, tests,
 * set-up and tear-down.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class AssertFailedException : Exception {
	public AssertFailedException(string message) : base(message) { }
}

public class AssertEndAsyncException : Exception { }

public class ScriptInstantiator {

	private List<GameObject> GameObjects { get; set; }
	
	public ScriptInstantiator() {
		GameObjects = new List<GameObject>();
	}
	
	public T InstantiateScript<T>() where T : MonoBehaviour {
		GameObject newGameObject;
		// A prefab named after the type under Resources/Prefabs is used when one exists; otherwise
		// an empty GameObject is created.
		var prefab = Resources.Load("Prefabs/" + typeof(T).Name);
		if (prefab == null) {
			newGameObject = new GameObject();
		} else {
			newGameObject = UnityEngine.Object.Instantiate( Resources.Load("Prefabs/" + typeof(T).Name) ) as GameObject;
		}
		newGameObject.name = typeof(T).Name + " (Test)";
		
		T script = newGameObject.GetComponent<T>();
		// Adds the script when the prefab lacks it or no prefab was found.
		if (script == null) {
			script = newGameObject.AddComponent<T>();
		}
		// Tracked so CleanUp can destroy every object this instantiator created.
		GameObjects.Add(newGameObject);
		return script;
	}
	
	public void CleanUp() {
		foreach (GameObject gameObject in GameObjects) {
			UnityEngine.Object.DestroyImmediate(gameObject);
		}
		GameObjects.Clear();
	}
	
}

public class TestFixtureAttribute : Attribute { }
public class TestAttribute : Attribute { }
public class SetUpAttribute : Attribute { }
public class TearDownAttribute : Attribute { }
public class TestAsyncAttribute : Attribute { }
public class ExpectedException : Attribute { public ExpectedException(Type exceptionType) { ExceptionType = exceptionType; } public Type ExceptionType { get; set; } }
