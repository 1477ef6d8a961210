/*
 * Receives a float delta through Tick.
 */
using UnityEngine;

public interface ITickable 
{
	void Tick( float delta );
}
