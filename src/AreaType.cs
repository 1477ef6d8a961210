/// <summary>
/// Separates ordinary areas from siege areas when IGenerateAreaModel registers or queries area
/// counts.
/// </summary>
public enum AreaType 
{
	Area,
	Siege,
}
