/// <summary>
/// Selects which Android storefront a build targets: Google, Amazon or Samsung.
/// </summary>
public enum AndroidBuildVersion
{
	Google,
	Amazon,
	Samsung,
}
