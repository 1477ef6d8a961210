/*
 * Requests an effect by type, placed at a position with a Vector3 rotation.
 */
using UnityEngine;

public struct EffectDetails
{
	public EffectType effectType;
	public Vector3 position;
	public Vector3 rotation;
}
