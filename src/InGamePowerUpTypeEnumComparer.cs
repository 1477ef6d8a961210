/*
 * Gives dictionaries keyed by InGamePowerUpType an equality test of direct == and a hash equal to
 * the enum's integer value.
 */
using System.Collections.Generic;

/// <summary>
/// Compares InGamePowerUpType keys without boxing them.
/// </summary>
public class InGamePowerUpTypeEnumComparer : IEqualityComparer<InGamePowerUpType>
{
	/// <summary>
	/// The three instances hold no state, so each behaves the same as the others.
	/// </summary>
	public static readonly InGamePowerUpTypeEnumComparer dataInstance = new InGamePowerUpTypeEnumComparer();
	public static readonly InGamePowerUpTypeEnumComparer dataMissionInstance = new InGamePowerUpTypeEnumComparer();
	public static readonly InGamePowerUpTypeEnumComparer modelInstance = new InGamePowerUpTypeEnumComparer();

	public bool Equals(InGamePowerUpType x, InGamePowerUpType y)
	{
		return x == y;
	}

	public int GetHashCode(InGamePowerUpType obj)
	{
		// For example, a value whose number is 2 hashes to 2.
		return (int)obj;
	}
}
