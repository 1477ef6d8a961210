// Stand-in for HOTween's Holoville.HOTween.Core.TweenDelegate: the callback shapes of TweenParms.
namespace Holoville.HOTween.Core
{
	public class TweenDelegate
	{
		public delegate void TweenCallback();
	}
}
