/*
 * Creates an in-game power-up actor by type, optionally at a given position.
 */
using UnityEngine;

public interface IPowerUpFactory
{
	IActor Create( InGamePowerUpType type );
	IActor Create( InGamePowerUpType type, Vector3 position );
}
