/*
 * Wraps a UILabel widget that NGUI adds under a given parent, letting callers set its text, scale,
 * draw depth, font, colours and position, then destroy it. It is a plain class rather than a
 * MonoBehaviour, so its owner creates it and decides when Destroy runs.
 */
using UnityEngine;

public class InGamePopUpLabel  {
	
	private const int SCALE = 30;
	
	public UILabel label;
	
	public InGamePopUpLabel(GameObject parent)
	{
		label = NGUITools.AddWidget<UILabel>(parent);
	}
	
	public string text
	{
		get 
		{
			return label.text;
		}
		set 
		{
			label.text = value;
		}
	}
	
	public void SetScale(float scale, float pixelSize)
	{
		// Divides the requested scale by pixelSize, so a scale of 30 with a pixel size of 2 gives
		// 15 on x and y.
		scale = scale / pixelSize;
		label.transform.localScale = new Vector3(scale, scale, 1f);
	}
	
	public void SetTextPriority(PopUpTextPriority popUpTextPriority)
	{
		// Below gives depth 0 and every other priority gives 1, so such labels draw over Below
		// labels in the same panel.
		label.depth = popUpTextPriority == PopUpTextPriority.Below ? 0 : 1;
	}
	
	public void SetFont(UIFont font)
	{
		label.font = font;
	}
	
	public void SetActive(bool active)
	{
		label.gameObject.SetActive(active);
	}
	
	public void SetColor(PopUpTextColor popUpTextColor)
	{
		label.color = GetTextColor(popUpTextColor);
		label.effectStyle = UILabel.Effect.Outline;
		label.effectColor = GetOutlineColor(popUpTextColor);
		label.effectDistance = new Vector2(3, 3);
	}

	public void SetPosition(Vector3 objectPosition, float yOffset = 0, bool positionFrom3D = false)
	{
		if(positionFrom3D)
		{
			// 3D
			Vector3 worldPosition = new Vector3(objectPosition.x, objectPosition.y + yOffset, objectPosition.z);
			// Screen y grows upward from the bottom, so subtracting Screen.height gives a negative
			// y; for example, screen y 100 on an 800-pixel-high screen becomes -700.
			Vector3 screenPosition = Camera.main.WorldToScreenPoint(worldPosition);
			float yPos = -Screen.height + screenPosition.y;
			float xPos = screenPosition.x;
			label.transform.localPosition = new Vector3(xPos, yPos, 0);
		}
		else
		{
			// 2D
			label.transform.localPosition = objectPosition;
		}
	}

	private Color GetOutlineColor(PopUpTextColor popUptextColor)
	{
		switch (popUptextColor)
		{
		case PopUpTextColor.Yellow:
			// Yellow and White share the same outline colour, and any other value falls back to
			// white.
			return TextColortUtil.ConvertColor(83, 37, 1);
		case PopUpTextColor.White:
			return TextColortUtil.ConvertColor(83, 37, 1);
		case PopUpTextColor.Red:
			return TextColortUtil.ConvertColor(96, 0, 0);
		case PopUpTextColor.Green:
			return TextColortUtil.ConvertColor(0, 87, 0);
		default:
			return Color.white;
		}
	}

	private Color GetTextColor(PopUpTextColor popUptextColor)
	{
		switch (popUptextColor)
		{
		case PopUpTextColor.Yellow:
			return TextColortUtil.ConvertColor(255, 220, 59);
		case PopUpTextColor.White:
			return Color.white;
		case PopUpTextColor.Red:
			return TextColortUtil.ConvertColor(238, 57, 50);
		case PopUpTextColor.Green:
			return TextColortUtil.ConvertColor(71, 208, 0);
		default:
			return Color.white;
		}
	}

	public void Scale(float scale)
	{
		label.transform.localScale = new Vector3(scale, scale, 1);
	}
	
	public void Destroy()
	{
		GameObject.Destroy(label.gameObject);
	}
}
