/// <summary>
/// Kinds of pop-up text: countdown, combo, score or tutorial.
/// </summary>
public enum PopUpTextType
{
	CountDown,
	Combo, 
	Score,
	Tutorial,
} 
