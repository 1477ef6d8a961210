/// <summary>
/// Spawns a player projectile from a PlayerProjectile description and returns nothing.
/// </summary>
public interface IPlayerProjectileFactory
{
	void Create( PlayerProjectile playerProjectile );
}
