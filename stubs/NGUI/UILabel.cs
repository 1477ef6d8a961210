// Stand-in for NGUI's UILabel: keeps its text, font and outline settings.
using UnityEngine;

public class UILabel : UIWidget
{
	public enum Effect { None, Outline }

	public string text = "";
	public UIFont font;
	public Effect effectStyle = Effect.None;
	public Color effectColor = Color.black;
	public Vector2 effectDistance = new Vector2(1f, 1f);
}
