// Stand-in for NGUI's UIGrid: lays its active children out in one row, cellWidth apart, in the
// order of their names.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public float cellWidth = 200f;

	public void Reposition()
	{
		List<Transform> cells = new List<Transform>();
		foreach (Transform child in transform)
			if (child.gameObject.activeSelf) cells.Add(child);
		cells.Sort((a, b) => string.Compare(a.name, b.name));
		for (int i = 0; i < cells.Count; i++)
			cells[i].localPosition = new Vector3(cellWidth * i, 0f, cells[i].localPosition.z);
	}
}
