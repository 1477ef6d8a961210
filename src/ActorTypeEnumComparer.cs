/*
 * Gives dictionaries keyed by ActorType an equality test of direct == and a hash equal to the
 * enum's integer value.
 */
using System.Collections.Generic;

/// <summary>
/// Compares ActorType keys without boxing them.
/// </summary>
public class ActorTypeEnumComparer : IEqualityComparer<ActorType>
{
	/// <summary>
	/// The three instances hold no state, so any of them can serve any dictionary.
	/// </summary>
	public static readonly ActorTypeEnumComparer dataInstance = new ActorTypeEnumComparer();
	public static readonly ActorTypeEnumComparer dataMissionInstance = new ActorTypeEnumComparer();
	public static readonly ActorTypeEnumComparer modelInstance = new ActorTypeEnumComparer();

	public bool Equals(ActorType x, ActorType y)
	{
		return x == y;
	}

	public int GetHashCode(ActorType obj)
	{
		return (int)obj;
	}
}
