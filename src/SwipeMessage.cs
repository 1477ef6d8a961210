/// <summary>
/// Holds the one swipe message key; its value equals its name.
/// </summary>
public class SwipeMessage 
{
    public const string SWIPE = "SWIPE";
}
