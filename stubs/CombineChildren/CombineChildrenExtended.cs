// Stand-in for the CombineChildrenExtended mesh-combining script: there are no meshes to combine
// (nothing is rendered), so Combine does nothing.
using UnityEngine;

public class CombineChildrenExtended : MonoBehaviour
{
	public void Combine() { }
}
