// Stand-in for NGUI's UIWidget: the colour, depth and pivot that every drawn element keeps
// (nothing is drawn here).
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public enum Pivot { Left, Center }

	public Color color = Color.white;
	public int depth;
	public Pivot pivot = Pivot.Center;

	public float alpha
	{
		get { return color.a; }
		set { color.a = value; }
	}

	/// <summary>Puts the widget on whole pixels. The sprite and glyph sizes that NGUI would also
	/// scale to come from the art, which is not here, so the scale is left as it is.</summary>
	public virtual void MakePixelPerfect()
	{
		Vector3 p = transform.localPosition;
		transform.localPosition = new Vector3(Mathf.RoundToInt(p.x), Mathf.RoundToInt(p.y), p.z);
	}
}
