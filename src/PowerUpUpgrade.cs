/// <summary>
/// Upgrade grades running from Grade0 to Grade6, seven in all.
/// </summary>
public enum PowerUpUpgrade
{
	Grade0,
	Grade1,
	Grade2,
	Grade3,
	Grade4,
	Grade5,
	Grade6,
}
