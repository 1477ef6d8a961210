/// <summary>
/// Colours available for pop-up text: white, yellow, red or green.
/// </summary>
public enum PopUpTextColor
{
	White,
	Yellow,
	Red,
	Green,
}
