/// <summary>
/// Device form factor: iPad or iPhone.
/// </summary>
public enum FormFactor
{
	iPad,
	iPhone,
}
