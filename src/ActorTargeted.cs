/*
 * Bundles a targeted scene object with a position and a coin-drop flag.
 */
using UnityEngine;

public struct ActorTargeted
{
    public GameObject actor;
    public Vector3 position;
    public bool dropCoin;
}
