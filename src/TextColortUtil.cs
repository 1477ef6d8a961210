/*
 * Turns 0–255 RGB values into an opaque Color; for example, 51 becomes 0.2.
 */
using UnityEngine;

public static class TextColortUtil
{
	public static Color ConvertColor(int r, int g, int b)
	{
		return new Color((float)r/255, (float)g/255, (float)b/255);
	}
}
