/*
 * Cutlass kinds whose ownership IPermanentDataService records.
 */
using UnityEngine;

public enum PlayerCutlassType
{
	Wooden,
	Steal,
	Candy,
	Samuri,
	Legend,
	Hammer,
}
