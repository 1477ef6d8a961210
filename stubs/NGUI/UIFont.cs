// Stand-in for NGUI's UIFont: the bitmap font asset a label is drawn with (no glyphs here).
using UnityEngine;

public class UIFont : MonoBehaviour
{
}
