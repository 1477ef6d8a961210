/// <summary>
/// Sets the projectile model's type to Cork; the projectile controller runs this once on injection.
/// </summary>
public class SetDefaultProjectileTypeCommand : Command.ICommand
{
	[IoC.Inject]
	public PlayerProjectileModel model { private get; set; }

	public void Execute()
	{
		model.projectileType = PlayerProjectileType.Cork;
	}
}
