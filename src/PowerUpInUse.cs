/// <summary>
/// Two-state marker for whether a power-up is in use or not.
/// </summary>
public enum PowerUpInUse
{
	InUse,
	NotInUse,
}
