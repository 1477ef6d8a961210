// Stand-in for UnityEngine.ScreenOrientation (the value the game hands the ads plugin).
namespace UnityEngine
{
	public enum ScreenOrientation
	{
		LandscapeLeft
	}
}
