/// <summary>
/// Causes that can end a run: a projectile, a bomb or a shield bomb.
/// </summary>
public enum GameOverReason
{
	Projectile,
	Bomb,
	ShieldBomb,
}
