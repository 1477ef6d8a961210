// Stand-in for NGUI's UITexture: keeps the material whose texture it shows.
using UnityEngine;

public class UITexture : UIWidget
{
	public Material material;
}
