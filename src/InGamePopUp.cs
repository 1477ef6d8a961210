/*
 * Settings for an in-game text pop-up: its parent, position, font, sizing, colour and priority.
 */
using UnityEngine;

public struct InGamePopUp
{
	public GameObject parent;
	public Vector3 objectPosition;
	public UIFont font;
	public float scale;
	public float pixelSize;
	public PopUpTextColor popUptextColor;
	public PopUpTextPriority popUpTextPriority;
	public bool positionFrom3D;
}
