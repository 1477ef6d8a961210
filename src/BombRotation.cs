/// <summary>
/// Lists the three rotation choices a bomb can be given.
/// </summary>
public enum BombRotation
{
	ypos,
	zpos,
	backPoz,
	
}
