// Stand-in for NGUI's UIDragPanelContents: marks an object whose drags scroll its panel (no
// dragging is modelled here).
using UnityEngine;

public class UIDragPanelContents : MonoBehaviour
{
}
