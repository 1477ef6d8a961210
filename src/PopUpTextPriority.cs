/// <summary>
/// Pop-up text priority, which is either Above or Below.
/// </summary>
public enum PopUpTextPriority
{
	Above,
	Below,
}
