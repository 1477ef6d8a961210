/*
 * Equality is a direct == and the hash is the enum's integer value, so each AreaType value hashes
 * to its own number.
 */
using System.Collections.Generic;

/// <summary>
/// Compares AreaType dictionary keys without boxing them.
/// </summary>
public class AreaTypeEnumComparer : IEqualityComparer<AreaType>
{
	/// <summary>
	/// Both instances hold no state and can be swapped freely.
	/// </summary>
	public static readonly AreaTypeEnumComparer displayInstance = new AreaTypeEnumComparer();
	public static readonly AreaTypeEnumComparer removeInstance = new AreaTypeEnumComparer();

	public bool Equals(AreaType x, AreaType y)
	{
		return x == y;
	}

	public int GetHashCode(AreaType obj)
	{
		return (int)obj;
	}
}
