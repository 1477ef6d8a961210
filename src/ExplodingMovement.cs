/// <summary>
/// Directions an exploding object can move: right, left or high.
/// </summary>
public enum ExplodingMovement
{
	Right,
	Left,
	High,
}
