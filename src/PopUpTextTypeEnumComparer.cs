using System.Collections.Generic;

/// <summary>
/// Compares PopUpTextType dictionary keys without boxing them.
/// </summary>
public class PopUpTextTypeEnumComparer : IEqualityComparer<PopUpTextType>
{
	public static readonly PopUpTextTypeEnumComparer Instance = new PopUpTextTypeEnumComparer();

	public bool Equals(PopUpTextType x, PopUpTextType y)
	{
		return x == y;
	}

	public int GetHashCode(PopUpTextType obj)
	{
		return (int)obj;
	}
}
