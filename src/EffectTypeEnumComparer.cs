using System.Collections.Generic;

/// <summary>
/// Compares EffectType dictionary keys without boxing them.
/// </summary>
public class EffectTypeEnumComparer : IEqualityComparer<EffectType>
{
	public static readonly EffectTypeEnumComparer Instance = new EffectTypeEnumComparer();

	public bool Equals(EffectType x, EffectType y)
	{
		return x == y;
	}

	public int GetHashCode(EffectType obj)
	{
		return (int)obj;
	}
}
