// Stand-in for NGUI's UIAtlas: the sprite sheet asset. An atlas with a replacement hands on to
// it, as NGUI's reference atlases do.
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
	public UIAtlas replacement;
	/// <summary>Set in the editor per atlas; 1 when the asset gives none.</summary>
	[SerializeField] float mPixelSize = 1f;

	public float pixelSize { get { return replacement != null ? replacement.pixelSize : mPixelSize; } }
}
