using System;
using UnityEngine;

/// <summary>
/// One script of a scene, on its own object, as Unity's scene file would hold it.
/// </summary>
public class ScriptSpec
{
	/// <summary>The script (a MonoBehaviour) added to the object.</summary>
	public Type type;
	/// <summary>The object's name; the type's name when null. Per-item panels are named "Type Item".</summary>
	public string name;
	/// <summary>The name of the object this one sits under; a root when null.</summary>
	public string parent;
	/// <summary>The ScreenMediator field that this object is the screen of, or null.</summary>
	public string screen;
	/// <summary>Whether the object starts active.</summary>
	public bool active = true;
	/// <summary>The few values the scene must hold for its flow to go on, set before Awake.</summary>
	public Action<MonoBehaviour> setUp;

	public ScriptSpec(Type type) { this.type = type; }
}
