// Stand-in for HOTween's Holoville.HOTween.EaseType: the easings the game asks for, and
// EaseOutQuad, which a tween gets when it asks for none.
namespace Holoville.HOTween
{
	public enum EaseType { Linear, EaseOutQuad }
}
